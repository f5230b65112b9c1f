using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Stores information about a package returned from connector</summary>
    public class NpmConnectors_GetPackages : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NpmConnectors_GetPackages instance.
        /// </summary>
        public NpmConnectors_GetPackages(int? NpmConnector_Id, string IncludeName_Csv, string ExcludeName_Csv, DateTime? ModifiedAfter_Date, int? MaxResults_Count)
        {
            this.AddParam("@NpmConnector_Id", DbType.Int32, 0, ParameterDirection.Input, NpmConnector_Id);
            this.AddParam("@IncludeName_Csv", DbType.String, -1, ParameterDirection.Input, IncludeName_Csv);
            this.AddParam("@ExcludeName_Csv", DbType.String, -1, ParameterDirection.Input, ExcludeName_Csv);
            this.AddParam("@ModifiedAfter_Date", DbType.DateTime, 0, ParameterDirection.Input, ModifiedAfter_Date);
            this.AddParam("@MaxResults_Count", DbType.Int32, 0, ParameterDirection.Input, MaxResults_Count);
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure as a static list of NpmConnectorPackages instances.
        /// </summary>
        public IEnumerable<Tables.NpmConnectorPackages> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.NpmConnectorPackages>();
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure as a dynamic list of NpmConnectorPackages instances.
        /// </summary>
        public IEnumerable<Tables.NpmConnectorPackages> Enumerate()
        {
            return this.ExecuteDataReader<Tables.NpmConnectorPackages>();
        }
    }
}
