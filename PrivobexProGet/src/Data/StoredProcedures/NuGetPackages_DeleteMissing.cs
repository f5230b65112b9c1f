using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Deletes packages that no longer exist in the provided list</summary>
    public class NuGetPackages_DeleteMissing : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NuGetPackages_DeleteMissing instance.
        /// </summary>
        public NuGetPackages_DeleteMissing(int? Feed_Id, string Packages_Xml)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Packages_Xml", DbType.Xml, 0, ParameterDirection.Input, Packages_Xml);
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
