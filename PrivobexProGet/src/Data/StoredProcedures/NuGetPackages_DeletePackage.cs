using System;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Deletes a NuGet package for the given feed and package id.</summary>
    public class NuGetPackages_DeletePackage : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NuGetPackages_DeletePackage instance.
        /// </summary>
        public NuGetPackages_DeletePackage(int? Feed_Id, string Package_Id, string Version_Text)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Package_Id", DbType.String, 255, ParameterDirection.Input, Package_Id);
            this.AddParam("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text);
        }

        /// <summary>
        /// Executes the stored procedure.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
