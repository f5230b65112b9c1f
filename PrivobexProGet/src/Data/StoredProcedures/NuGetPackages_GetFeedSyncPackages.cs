using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Gets NuGet packages and their latest version as well as all versions that were published/updated since the given date</summary>
    public class NuGetPackages_GetFeedSyncPackages : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NuGetPackages_GetFeedSyncPackages instance.
        /// </summary>
        public NuGetPackages_GetFeedSyncPackages(int? Feed_Id, DateTime? Since_Date)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Since_Date", DbType.DateTime, 0, ParameterDirection.Input, Since_Date);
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
