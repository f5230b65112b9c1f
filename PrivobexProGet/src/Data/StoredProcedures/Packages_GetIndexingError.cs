/*
 * Calls a stored procedure with a feed id and a package file name, and returns its rows as
 * PackageIndexingErrors_Extended records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Packages_GetIndexingError : WrappedStoredProcedure<ProGetDataFactory> 
    {
        public Packages_GetIndexingError(int? Feed_Id, string PackageFile_Name)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@PackageFile_Name", DbType.String, 255, ParameterDirection.Input, PackageFile_Name);
        }
        /// <summary>
        /// The lookup names a single file but the result is still a sequence, so callers must
        /// handle zero rows or several.
        /// </summary>
        public IEnumerable<Tables.PackageIndexingErrors_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.PackageIndexingErrors_Extended>();
        }
        public IEnumerable<Tables.PackageIndexingErrors_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.PackageIndexingErrors_Extended>();
        }
    }
}
