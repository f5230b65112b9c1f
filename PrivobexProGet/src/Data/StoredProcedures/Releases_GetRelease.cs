/*
 * Loads one release, chosen by project id and release number, as five named result sets. Execute
 * gives the table names to ExecuteDataSet and wraps the DataSet in the nested output class. Each
 * property returns one table as a typed sequence: the release, its packages, the project's
 * packages, variables and package targets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the Releases_GetRelease stored procedure.
    /// </summary>
    public class Releases_GetRelease : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the Releases_GetRelease class.
        /// </summary>
        public Releases_GetRelease(int? Project_Id, string Release_Number)
        {
            this.AddParam("@Project_Id", DbType.Int32, 0, ParameterDirection.Input, Project_Id);
            // Release_Number is limited to 50 characters, the same limit used for release numbers
            // in the other release procedures here.
            this.AddParam("@Release_Number", DbType.String, 50, ParameterDirection.Input, Release_Number);
        }

        /// <summary>
        /// Executes the stored procedure and returns its result sets.
        /// </summary>
        public Releases_GetRelease_Output Execute()
        {
            // The names in this array are the keys the properties below use with Tables[name].
            // Renaming one in only one place means that property's lookup finds no table.
            return new Releases_GetRelease_Output(this.ExecuteDataSet(new[] { "Releases_Extended", "ReleasePackages_Extended", "ProjectPackages_Extended", "Variables_Extended", "ReleasePackageTargets" }));
        }

        /// <summary>
        /// Holds the result sets of the Releases_GetRelease stored procedure.
        /// </summary>
        public sealed class Releases_GetRelease_Output
        {
            /// <summary>
            /// This is assigned once in the internal constructor and never replaced, so all five
            /// properties read from the same Execute result.
            /// </summary>
            private DataSet dataSet;

            internal Releases_GetRelease_Output(DataSet dataSet)
            {
                this.dataSet = dataSet;
            }

            public IEnumerable<Tables.Releases_Extended> Releases_Extended
            {
                get { return this.dataSet.Tables["Releases_Extended"].AsStrongTyped<Tables.Releases_Extended>(); }
            }
            public IEnumerable<Tables.ReleasePackages_Extended> ReleasePackages_Extended
            {
                get { return this.dataSet.Tables["ReleasePackages_Extended"].AsStrongTyped<Tables.ReleasePackages_Extended>(); }
            }
            public IEnumerable<Tables.ProjectPackages_Extended> ProjectPackages_Extended
            {
                // ProjectPackages_Extended also appears in the project query's output with the
                // same row type, so both outputs yield rows of one class.
                get { return this.dataSet.Tables["ProjectPackages_Extended"].AsStrongTyped<Tables.ProjectPackages_Extended>(); }
            }
            public IEnumerable<Tables.Variables_Extended> Variables_Extended
            {
                get { return this.dataSet.Tables["Variables_Extended"].AsStrongTyped<Tables.Variables_Extended>(); }
            }
            public IEnumerable<Tables.ReleasePackageTargets> ReleasePackageTargets
            {
                // AsStrongTyped is called again on each read of this property, and no result is
                // cached.
                get { return this.dataSet.Tables["ReleasePackageTargets"].AsStrongTyped<Tables.ReleasePackageTargets>(); }
            }
        }
    }
}
