/*
 * Runs a stored procedure keyed by feed id and package file name, the same pair
 * Packages_GetIndexingError takes. Execute returns nothing and reads no output.
 */
using System;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Packages_IgnoreIndexingError : WrappedStoredProcedure<ProGetDataFactory> 
    {
        public Packages_IgnoreIndexingError(int? Feed_Id, string PackageFile_Name)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@PackageFile_Name", DbType.String, 255, ParameterDirection.Input, PackageFile_Name);
        }
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
