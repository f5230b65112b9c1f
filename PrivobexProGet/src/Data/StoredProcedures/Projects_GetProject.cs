/*
 * Fetches one project's details in a single call. The constructor binds a project id, a feed name
 * and a project name, Execute runs the procedure through ExecuteDataSet, and the nested output
 * object keeps the resulting DataSet. Its properties each return one named table as a typed
 * sequence: projects, project packages, variables, package targets and environments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the Projects_GetProject stored procedure.
    /// </summary>
    public class Projects_GetProject : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the Projects_GetProject class.
        /// </summary>
        public Projects_GetProject(int? Project_Id, string Feed_Name, string Project_Name)
        {
            // All three values are bound as inputs, and this wrapper does not check that any of
            // them is set before the procedure runs.
            this.AddParam("@Project_Id", DbType.Int32, 0, ParameterDirection.Input, Project_Id);
            this.AddParam("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name);
            // Feed_Name and Project_Name are both limited to 50 characters.
            this.AddParam("@Project_Name", DbType.String, 50, ParameterDirection.Input, Project_Name);
        }

        /// <summary>
        /// Executes the stored procedure and returns its result sets.
        /// </summary>
        public Projects_GetProject_Output Execute()
        {
            // The properties below find their tables only by these names, so each name here must
            // stay identical to its property's lookup string.
            return new Projects_GetProject_Output(this.ExecuteDataSet(new[] { "Projects_Extended", "ProjectPackages_Extended", "Variables_Extended", "ProjectPackageTargets", "Environments" }));
        }

        /// <summary>
        /// Holds the result sets of the Projects_GetProject stored procedure.
        /// </summary>
        public sealed class Projects_GetProject_Output
        {
            /// <summary>
            /// It is private and assigned only in the internal constructor, so code outside this
            /// assembly cannot wrap its own DataSet in this type.
            /// </summary>
            private DataSet dataSet;

            internal Projects_GetProject_Output(DataSet dataSet)
            {
                this.dataSet = dataSet;
            }

            public IEnumerable<Tables.Projects_Extended> Projects_Extended
            {
                get { return this.dataSet.Tables["Projects_Extended"].AsStrongTyped<Tables.Projects_Extended>(); }
            }
            public IEnumerable<Tables.ProjectPackages_Extended> ProjectPackages_Extended
            {
                get { return this.dataSet.Tables["ProjectPackages_Extended"].AsStrongTyped<Tables.ProjectPackages_Extended>(); }
            }
            public IEnumerable<Tables.Variables_Extended> Variables_Extended
            {
                get { return this.dataSet.Tables["Variables_Extended"].AsStrongTyped<Tables.Variables_Extended>(); }
            }
            public IEnumerable<Tables.ProjectPackageTargets> ProjectPackageTargets
            {
                get { return this.dataSet.Tables["ProjectPackageTargets"].AsStrongTyped<Tables.ProjectPackageTargets>(); }
            }
            public IEnumerable<Tables.Environments> Environments
            {
                // Environments is the last name in the Execute list. If no table exists under this
                // name, there is nothing for AsStrongTyped to wrap.
                get { return this.dataSet.Tables["Environments"].AsStrongTyped<Tables.Environments>(); }
            }
        }
    }
}
