using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Servers_AddServerToGroup] stored procedure.
    /// </summary>
    public class Servers_AddServerToGroup : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Servers_AddServerToGroup"/> class.
        /// </summary>
        public Servers_AddServerToGroup(
            int? ServerGroup_Id,
            int? Server_Id
            )
        {
            this.AddParam("@ServerGroup_Id", DbType.Int32, 0, ParameterDirection.Input, ServerGroup_Id);
            this.AddParam("@Server_Id", DbType.Int32, 0, ParameterDirection.Input, Server_Id);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }

    }
}
