using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Servers_SetServerPassword] stored procedure.
    /// </summary>
    public class Servers_SetServerPassword : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Servers_SetServerPassword"/> class.
        /// </summary>
        public Servers_SetServerPassword(
            int? Server_Id,
            byte[] EncryptedPassword_Bytes
            )
        {
            this.AddParam("@Server_Id", DbType.Int32, 0, ParameterDirection.Input, Server_Id);
            this.AddParam("@EncryptedPassword_Bytes", DbType.Binary, -1, ParameterDirection.Input, EncryptedPassword_Bytes);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }

    }
}
