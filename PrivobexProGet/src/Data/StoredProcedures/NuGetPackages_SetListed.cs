/*
 * Runs a stored procedure that sets the listed flag of one NuGet package version, identified by
 * feed id, package id and version text. The constructor binds four input parameters, and Execute
 * runs the procedure without reading any result.
 */
using System;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Sets a package listed status</summary>
    public class NuGetPackages_SetListed : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NuGetPackages_SetListed instance.
        /// </summary>
        public NuGetPackages_SetListed(int? Feed_Id, string Package_Id, string Version_Text, string Listed_Indicator)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Package_Id", DbType.String, 255, ParameterDirection.Input, Package_Id);
            this.AddParam("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text);
            // The flag is a one-character, fixed-length ANSI string, passed exactly as given; this
            // wrapper does not check its value or length.
            this.AddParam("@Listed_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Listed_Indicator);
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
