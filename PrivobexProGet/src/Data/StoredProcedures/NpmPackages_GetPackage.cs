/*
 * Runs a stored procedure that, given a feed id and package name, fills a DataSet whose tables are
 * named NpmPackages, NpmPackageVersions and NpmPackageTags. The nested output class keeps that
 * DataSet and exposes each table as a typed sequence, found by name. A single Execute call gives
 * the caller the package rows, version rows and tag rows together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Gets an NPM Package and all its version information.</summary>
    public class NpmPackages_GetPackage : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NpmPackages_GetPackage instance.
        /// </summary>
        public NpmPackages_GetPackage(int? Feed_Id, string Package_Name)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Package_Name", DbType.String, 200, ParameterDirection.Input, Package_Name);
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure.
        /// </summary>
        public NpmPackages_GetPackage_Output Execute()
        {
            // These three table names must match the names the output properties look up; a
            // mismatch leaves the DataSet indexer returning null for that property's table.
            return new NpmPackages_GetPackage_Output(this.ExecuteDataSet("NpmPackages", "NpmPackageVersions", "NpmPackageTags"));
        }
        
        /// <summary>
        /// Represents the output of the stored procedure.
        /// </summary>
        public sealed class NpmPackages_GetPackage_Output
        {
            /// <summary>
            /// Holds the filled DataSet for the life of the output object; every property reads
            /// from it.
            /// </summary>
            private DataSet dataSet;
            
            /// <summary>
            /// Internal, so outside this assembly an instance is only obtained from Execute.
            /// </summary>
            internal NpmPackages_GetPackage_Output(DataSet dataSet)
            {
                this.dataSet = dataSet;
            }
            
            public IEnumerable<Tables.NpmPackages> NpmPackages
            {
                // AsStrongTyped runs again on every read of the property, not once per Execute.
                get { return this.dataSet.Tables["NpmPackages"].AsStrongTyped<Tables.NpmPackages>(); }
            }

            public IEnumerable<Tables.NpmPackageVersions> NpmPackageVersions
            {
                get { return this.dataSet.Tables["NpmPackageVersions"].AsStrongTyped<Tables.NpmPackageVersions>(); }
            }

            public IEnumerable<Tables.NpmPackageTags> NpmPackageTags
            {
                get { return this.dataSet.Tables["NpmPackageTags"].AsStrongTyped<Tables.NpmPackageTags>(); }
            }
        }
    }
}
