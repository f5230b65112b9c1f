using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Gets info about packages in the feed.</summary>
    public class NuGetPackages_GetPackages : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NuGetPackages_GetPackages instance.
        /// </summary>
        public NuGetPackages_GetPackages(int? Feed_Id, string ExcludeProjects_Indicator, string PackageIds_Psv)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@ExcludeProjects_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, ExcludeProjects_Indicator);
            this.AddParam("@PackageIds_Psv", DbType.String, -1, ParameterDirection.Input, PackageIds_Psv);
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure as a static list of NuGetPackages_Extended instances.
        /// </summary>
        public IEnumerable<Tables.NuGetPackages_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.NuGetPackages_Extended>();
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure as a dynamic list of NuGetPackages_Extended instances.
        /// </summary>
        public IEnumerable<Tables.NuGetPackages_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.NuGetPackages_Extended>();
        }
    }
}
