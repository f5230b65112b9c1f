/*
 * Runs one query for a feed, package id and package version and returns five named result sets.
 * Execute passes a list of table names to ExecuteDataSet. The nested output class keeps the
 * resulting DataSet and exposes each table as a typed sequence by looking it up under the same
 * name. The procedure runs once per Execute call, and the output properties afterwards work only
 * from the stored DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the Projects_GetDeploymentInfo stored procedure.
    /// </summary>
    public class Projects_GetDeploymentInfo : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the Projects_GetDeploymentInfo class.
        /// </summary>
        public Projects_GetDeploymentInfo(int? Feed_Id, string Package_Id, string Package_Version)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Package_Id", DbType.String, 255, ParameterDirection.Input, Package_Id);
            // Package_Version is capped at 50 characters, while Package_Id allows 255.
            this.AddParam("@Package_Version", DbType.String, 50, ParameterDirection.Input, Package_Version);
        }

        /// <summary>
        /// Executes the stored procedure and returns its result sets.
        /// </summary>
        public Projects_GetDeploymentInfo_Output Execute()
        {
            // Each string in this array is the name a property below uses to find its table. A
            // name changed here but not in its property, or the reverse, makes Tables[name] find
            // no table.
            return new Projects_GetDeploymentInfo_Output(this.ExecuteDataSet(new[] { "Projects_Extended", "ProjectPackageTargets", "Releases_Extended", "ReleasePackages_Extended", "ReleasePackageTargets" }));
        }

        /// <summary>
        /// Holds the result sets of the Projects_GetDeploymentInfo stored procedure.
        /// </summary>
        public sealed class Projects_GetDeploymentInfo_Output
        {
            /// <summary>
            /// This is set only by the internal constructor, so every property reads the DataSet
            /// from the single Execute call that created this object.
            /// </summary>
            private DataSet dataSet;

            internal Projects_GetDeploymentInfo_Output(DataSet dataSet)
            {
                this.dataSet = dataSet;
            }

            public IEnumerable<Tables.Projects_Extended> Projects_Extended
            {
                // AsStrongTyped runs on every read, so reading a property twice wraps the same
                // table twice instead of reusing an earlier result.
                get { return this.dataSet.Tables["Projects_Extended"].AsStrongTyped<Tables.Projects_Extended>(); }
            }
            public IEnumerable<Tables.ProjectPackageTargets> ProjectPackageTargets
            {
                get { return this.dataSet.Tables["ProjectPackageTargets"].AsStrongTyped<Tables.ProjectPackageTargets>(); }
            }
            public IEnumerable<Tables.Releases_Extended> Releases_Extended
            {
                get { return this.dataSet.Tables["Releases_Extended"].AsStrongTyped<Tables.Releases_Extended>(); }
            }
            public IEnumerable<Tables.ReleasePackages_Extended> ReleasePackages_Extended
            {
                get { return this.dataSet.Tables["ReleasePackages_Extended"].AsStrongTyped<Tables.ReleasePackages_Extended>(); }
            }
            public IEnumerable<Tables.ReleasePackageTargets> ReleasePackageTargets
            {
                get { return this.dataSet.Tables["ReleasePackageTargets"].AsStrongTyped<Tables.ReleasePackageTargets>(); }
            }
        }
    }
}
