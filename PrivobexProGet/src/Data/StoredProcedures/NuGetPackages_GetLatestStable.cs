using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Gets latest stable of packages</summary>
    public class NuGetPackages_GetLatestStable : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NuGetPackages_GetLatestStable instance.
        /// </summary>
        public NuGetPackages_GetLatestStable(int? Feed_Id, string PackageIds_Psv)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@PackageIds_Psv", DbType.String, -1, ParameterDirection.Input, PackageIds_Psv);
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure as a static list of NuGetPackages_LatestStable instances.
        /// </summary>
        public IEnumerable<Tables.NuGetPackages_LatestStable> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.NuGetPackages_LatestStable>();
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure as a dynamic list of NuGetPackages_LatestStable instances.
        /// </summary>
        public IEnumerable<Tables.NuGetPackages_LatestStable> Enumerate()
        {
            return this.ExecuteDataReader<Tables.NuGetPackages_LatestStable>();
        }
    }
}
