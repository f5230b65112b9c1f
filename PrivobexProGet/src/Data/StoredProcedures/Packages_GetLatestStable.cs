/*
 * Takes the same inputs as Packages_GetLatest, a feed id and one string of package ids, but maps
 * the rows to Packages_LatestStable instead of Packages_Latest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Packages_GetLatestStable : WrappedStoredProcedure<ProGetDataFactory> 
    {
        public Packages_GetLatestStable(int? Feed_Id, string PackageIds_Psv)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            // The id list is a single string sized -1 rather than given a fixed length, so one
            // call can carry the ids of many packages.
            this.AddParam("@PackageIds_Psv", DbType.String, -1, ParameterDirection.Input, PackageIds_Psv);
        }
        public IEnumerable<Tables.Packages_LatestStable> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.Packages_LatestStable>();
        }
        public IEnumerable<Tables.Packages_LatestStable> Enumerate()
        {
            return this.ExecuteDataReader<Tables.Packages_LatestStable>();
        }
    }
}
