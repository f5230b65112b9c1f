/*
 * Fetches Packages_Extended rows for a feed from a stored procedure, filtered by a one-character
 * flag and a single string of package ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Packages_GetPackages : WrappedStoredProcedure<ProGetDataFactory> 
    {
        public Packages_GetPackages(int? Feed_Id, string ExcludeProjects_Indicator, string PackageIds_Psv)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            // The flag goes as a fixed-length ANSI string of one character. The id list that
            // follows is sized -1 rather than given a fixed length, so it is not capped at 255.
            this.AddParam("@ExcludeProjects_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, ExcludeProjects_Indicator);
            this.AddParam("@PackageIds_Psv", DbType.String, -1, ParameterDirection.Input, PackageIds_Psv);
        }
        public IEnumerable<Tables.Packages_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.Packages_Extended>();
        }
        public IEnumerable<Tables.Packages_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.Packages_Extended>();
        }
    }
}
