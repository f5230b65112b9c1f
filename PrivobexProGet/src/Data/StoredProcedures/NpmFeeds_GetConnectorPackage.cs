using System;
using System.Data;
using System.Linq;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Gets an NPM package from a connector.</summary>
    public class NpmFeeds_GetConnectorPackage : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NpmFeeds_GetConnectorPackage instance.
        /// </summary>
        public NpmFeeds_GetConnectorPackage(int? Feed_Id, string Package_Name, string Package_Version)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Package_Name", DbType.String, 200, ParameterDirection.Input, Package_Name);
            this.AddParam("@Package_Version", DbType.String, 200, ParameterDirection.Input, Package_Version);
        }

        /// <summary>
        /// Executes the stored procedure, returning the first row of the output as a NpmConnectorPackages instance.
        /// </summary>
        public Tables.NpmConnectorPackages Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.NpmConnectorPackages>().FirstOrDefault();
        }
    }
}
