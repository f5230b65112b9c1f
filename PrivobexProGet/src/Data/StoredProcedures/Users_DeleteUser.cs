using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Users_DeleteUser] stored procedure.
    /// </summary>
    public class Users_DeleteUser : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Users_DeleteUser"/> class.
        /// </summary>
        public Users_DeleteUser(
            string User_Name
            )
        {
            this.AddParam("@User_Name", DbType.String, 255, ParameterDirection.Input, User_Name);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }

    }
}
