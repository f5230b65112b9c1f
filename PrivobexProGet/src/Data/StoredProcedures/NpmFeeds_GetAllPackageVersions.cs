using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Obtains all versions for all packages.</summary>
    public class NpmFeeds_GetAllPackageVersions : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NpmFeeds_GetAllPackageVersions instance.
        /// </summary>
        public NpmFeeds_GetAllPackageVersions(int? Feed_Id)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure as a static list of NpmPackages_AllVersions instances.
        /// </summary>
        public IEnumerable<Tables.NpmPackages_AllVersions> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.NpmPackages_AllVersions>();
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure as a dynamic list of NpmPackages_AllVersions instances.
        /// </summary>
        public IEnumerable<Tables.NpmPackages_AllVersions> Enumerate()
        {
            return this.ExecuteDataReader<Tables.NpmPackages_AllVersions>();
        }
    }
}
