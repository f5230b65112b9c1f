using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Gets the latest version of packages in a feed</summary>
    public class NuGetPackages_GetLatest : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NuGetPackages_GetLatest instance.
        /// </summary>
        public NuGetPackages_GetLatest(int? Feed_Id, string PackageIds_Psv)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@PackageIds_Psv", DbType.String, -1, ParameterDirection.Input, PackageIds_Psv);
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure as a static list of NuGetPackages_Latest instances.
        /// </summary>
        public IEnumerable<Tables.NuGetPackages_Latest> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.NuGetPackages_Latest>();
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure as a dynamic list of NuGetPackages_Latest instances.
        /// </summary>
        public IEnumerable<Tables.NuGetPackages_Latest> Enumerate()
        {
            return this.ExecuteDataReader<Tables.NuGetPackages_Latest>();
        }
    }
}
