using System;
using System.Data;
using System.Linq;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Gets a connector</summary>
    public class NuGetConnectors_GetConnector : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NuGetConnectors_GetConnector instance.
        /// </summary>
        public NuGetConnectors_GetConnector(int? Connector_Id)
        {
            this.AddParam("@Connector_Id", DbType.Int32, 0, ParameterDirection.Input, Connector_Id);
        }

        /// <summary>
        /// Executes the stored procedure, returning the first row of the output as a NuGetConnectors instance.
        /// </summary>
        public Tables.NuGetConnectors Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.NuGetConnectors>().FirstOrDefault();
        }
    }
}
