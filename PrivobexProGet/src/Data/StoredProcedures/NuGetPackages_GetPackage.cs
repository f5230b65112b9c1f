/*
 * Runs a stored procedure that looks up one NuGet package version by feed id, package id and
 * version text. It fills a DataSet with tables named NuGetPackages_Extended and
 * NuGetPackageSymbols. The nested output class keeps that DataSet and turns each named table into
 * a typed sequence on demand, so package rows and symbol rows come from a single Execute call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Gets a version of a NuGet package.</summary>
    public class NuGetPackages_GetPackage : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NuGetPackages_GetPackage instance.
        /// </summary>
        public NuGetPackages_GetPackage(int? Feed_Id, string Package_Id, string Version_Text)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Package_Id", DbType.String, 255, ParameterDirection.Input, Package_Id);
            // The version is a Unicode String of size 50, as in the other NuGet wrappers.
            this.AddParam("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text);
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure.
        /// </summary>
        public NuGetPackages_GetPackage_Output Execute()
        {
            // The two table names must match those used by the output properties; otherwise the
            // DataSet indexer returns null for that table.
            return new NuGetPackages_GetPackage_Output(this.ExecuteDataSet("NuGetPackages_Extended", "NuGetPackageSymbols"));
        }
        
        /// <summary>
        /// Represents the output of the stored procedure.
        /// </summary>
        public sealed class NuGetPackages_GetPackage_Output
        {
            /// <summary>
            /// Holds the filled DataSet for the life of the output object; both properties read
            /// from it.
            /// </summary>
            private DataSet dataSet;
            
            internal NuGetPackages_GetPackage_Output(DataSet dataSet)
            {
                this.dataSet = dataSet;
            }
            
            public IEnumerable<Tables.NuGetPackages_Extended> NuGetPackages_Extended
            {
                // AsStrongTyped runs on every read of the property, so each access converts the
                // table again.
                get { return this.dataSet.Tables["NuGetPackages_Extended"].AsStrongTyped<Tables.NuGetPackages_Extended>(); }
            }

            public IEnumerable<Tables.NuGetPackageSymbols> NuGetPackageSymbols
            {
                get { return this.dataSet.Tables["NuGetPackageSymbols"].AsStrongTyped<Tables.NuGetPackageSymbols>(); }
            }
        }
    }
}
