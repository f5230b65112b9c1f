/*
 * Stores new password bytes and salt bytes for a named user. The caller supplies both arrays
 * already prepared, and Execute runs the procedure without reading any result.
 */
using System;
using Privobex.Data;
using Privobex.ProGet.Data.Tables;
using System.Data;
using System.Data.SqlClient;

namespace Privobex.ProGet.Data.StoredProcedures
{    
    public class Users_SetPassword : WrappedStoredProcedure<ProGetDataFactory>
    {        
        public Users_SetPassword(
            string User_Name, 
            byte[] Password_Bytes, 
            byte[] Salt_Bytes
        )
        {
            this.AddParam("@User_Name", DbType.String, 255, ParameterDirection.Input, User_Name);
            // The declared binary sizes are 20 bytes for the password value and 10 for the salt,
            // so prepared arrays are expected to fit those lengths.
            this.AddParam("@Password_Bytes", DbType.Binary, 20, ParameterDirection.Input, Password_Bytes);
            this.AddParam("@Salt_Bytes", DbType.Binary, 10, ParameterDirection.Input, Salt_Bytes);
        }
        
        public void Execute()
        {
            this.ExecuteNonQuery();
        }

    }

}
