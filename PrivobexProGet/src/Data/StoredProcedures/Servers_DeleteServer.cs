using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Servers_DeleteServer] stored procedure.
    /// </summary>
    public class Servers_DeleteServer : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Servers_DeleteServer"/> class.
        /// </summary>
        public Servers_DeleteServer(
            int? Server_Id
            )
        {
            this.AddParam("@Server_Id", DbType.Int32, 0, ParameterDirection.Input, Server_Id);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }

    }
}
