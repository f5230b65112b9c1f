using System;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Deletes a specific package version</summary>
    public class NpmPackages_DeletePackage : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NpmPackages_DeletePackage instance.
        /// </summary>
        public NpmPackages_DeletePackage(int? Feed_Id, string Package_Name, string Version_Text)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Package_Name", DbType.String, 200, ParameterDirection.Input, Package_Name);
            this.AddParam("@Version_Text", DbType.AnsiString, 200, ParameterDirection.Input, Version_Text);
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
