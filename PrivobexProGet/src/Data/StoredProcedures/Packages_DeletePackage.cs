/*
 * Runs a stored procedure keyed by feed, package id and version text. Execute returns nothing and
 * reads no output.
 */
using System;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Packages_DeletePackage : WrappedStoredProcedure<ProGetDataFactory> 
    {
        public Packages_DeletePackage(int? Feed_Id, string Package_Id, string Version_Text)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            // The declared lengths are 255 for the package id and 50 for the version text.
            this.AddParam("@Package_Id", DbType.String, 255, ParameterDirection.Input, Package_Id);
            this.AddParam("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text);
        }
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
