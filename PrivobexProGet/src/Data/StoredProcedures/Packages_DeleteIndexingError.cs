/*
 * Runs a stored procedure that deletes one package indexing error, as a non-query with no output.
 * The error is identified by a feed identifier and a package file name of up to 255 Unicode
 * characters.
 */
using System;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    #pragma warning disable 1591

    public class Packages_DeleteIndexingError : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Packages_DeleteIndexingError(Int32? Feed_Id, String PackageFile_Name)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@PackageFile_Name", DbType.String, 255, ParameterDirection.Input, PackageFile_Name);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }

    #pragma warning restore 1591
}
