using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Users_DeleteGroup] stored procedure.
    /// </summary>
    public class Users_DeleteGroup : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Users_DeleteGroup"/> class.
        /// </summary>
        public Users_DeleteGroup(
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
