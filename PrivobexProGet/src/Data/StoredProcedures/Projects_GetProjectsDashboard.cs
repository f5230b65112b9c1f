using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the Projects_GetProjectsDashboard stored procedure.
    /// </summary>
    public class Projects_GetProjectsDashboard : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the Projects_GetProjectsDashboard class.
        /// </summary>
        public Projects_GetProjectsDashboard()
        {
        }

        /// <summary>
        /// Executes the stored procedure and returns its result sets.
        /// </summary>
        public Projects_GetProjectsDashboard_Output Execute()
        {
            return new Projects_GetProjectsDashboard_Output(this.ExecuteDataSet(new[] { "Projects_Extended", "Deployments_Extended", "ProjectEnvironments_Extended" }));
        }

        /// <summary>
        /// Holds the result sets of the Projects_GetProjectsDashboard stored procedure.
        /// </summary>
        public sealed class Projects_GetProjectsDashboard_Output
        {
            private DataSet dataSet;

            internal Projects_GetProjectsDashboard_Output(DataSet dataSet)
            {
                this.dataSet = dataSet;
            }

            public IEnumerable<Tables.Projects_Extended> Projects_Extended
            {
                get { return this.dataSet.Tables["Projects_Extended"].AsStrongTyped<Tables.Projects_Extended>(); }
            }
            public IEnumerable<Tables.Deployments_Extended> Deployments_Extended
            {
                get { return this.dataSet.Tables["Deployments_Extended"].AsStrongTyped<Tables.Deployments_Extended>(); }
            }
            public IEnumerable<Tables.ProjectEnvironments_Extended> ProjectEnvironments_Extended
            {
                get { return this.dataSet.Tables["ProjectEnvironments_Extended"].AsStrongTyped<Tables.ProjectEnvironments_Extended>(); }
            }
        }
    }
}
