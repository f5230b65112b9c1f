/*
 * Adds a package at a given version to a release. The constructor binds the project id, release
 * number, package id, package version and ReleasePackageTargets_Ssv as inputs, and Execute runs
 * the procedure with ExecuteNonQuery and returns nothing to the caller.
 */
using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the Releases_AddReleasePackage stored procedure.
    /// </summary>
    public class Releases_AddReleasePackage : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the Releases_AddReleasePackage class.
        /// </summary>
        public Releases_AddReleasePackage(int? Project_Id, string Release_Number, string Package_Id, string Package_Version, string ReleasePackageTargets_Ssv)
        {
            this.AddParam("@Project_Id", DbType.Int32, 0, ParameterDirection.Input, Project_Id);
            this.AddParam("@Release_Number", DbType.String, 50, ParameterDirection.Input, Release_Number);
            this.AddParam("@Package_Id", DbType.String, 255, ParameterDirection.Input, Package_Id);
            this.AddParam("@Package_Version", DbType.String, 50, ParameterDirection.Input, Package_Version);
            // ReleasePackageTargets_Ssv is passed as a single string with size -1, so no fixed
            // length limits it on this side.
            this.AddParam("@ReleasePackageTargets_Ssv", DbType.String, -1, ParameterDirection.Input, ReleasePackageTargets_Ssv);
        }
                /// <summary>
        /// Executes the stored procedure immediately.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
