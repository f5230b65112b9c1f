using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Users_CreateGroup] stored procedure.
    /// </summary>
    public class Users_CreateGroup : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Users_CreateGroup"/> class.
        /// </summary>
        public Users_CreateGroup(
            string Group_Name
            )
        {
            this.AddParam("@Group_Name", DbType.String, 50, ParameterDirection.Input, Group_Name);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }

    }
}
