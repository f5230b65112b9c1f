using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Obtains all NPM packages and their latest version</summary>
    public class NpmFeeds_GetLatestPackageVersions : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NpmFeeds_GetLatestPackageVersions instance.
        /// </summary>
        public NpmFeeds_GetLatestPackageVersions(int? Feed_Id, DateTime? Since_Date)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Since_Date", DbType.DateTime, 0, ParameterDirection.Input, Since_Date);
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure as a static list of NpmPackages_Latest instances.
        /// </summary>
        public IEnumerable<Tables.NpmPackages_Latest> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.NpmPackages_Latest>();
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure as a dynamic list of NpmPackages_Latest instances.
        /// </summary>
        public IEnumerable<Tables.NpmPackages_Latest> Enumerate()
        {
            return this.ExecuteDataReader<Tables.NpmPackages_Latest>();
        }
    }
}
