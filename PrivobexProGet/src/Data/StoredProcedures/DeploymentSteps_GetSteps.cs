/*
 * Loads a project's deployment steps together with step parameters, scripts and script parameters,
 * as four tables of one DataSet behind typed properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Privobex.Data;
using Privobex.ProGet.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;
using T = Privobex.ProGet.Data.Tables;
using SP = Privobex.ProGet.Data.StoredProcedures;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class DeploymentSteps_GetSteps : WrappedStoredProcedure<ProGetDataFactory>
    {
        public DeploymentSteps_GetSteps(int? Project_Id)
        {
            // Steps are selected by project id, whereas DeployablePackages_GetDeploymentInfo
            // selects by feed and package name yet returns the same four tables.
            this.AddParam("@Project_Id", DbType.Int32, 0, ParameterDirection.Input, Project_Id);
        }
        public DeploymentSteps_GetSteps_Output Execute()
        {
            // The table names listed here must match the strings in the output properties;
            // DataSet.Tables yields null for a missing name.
            return new DeploymentSteps_GetSteps_Output(this.ExecuteDataSet("DeploymentSteps_Extended", "DeploymentStepParameters_Extended", "Scripts_Extended", "ScriptParameters"));
        }
        /// <summary>
        /// The wrapper keeps only the DataSet, and every property get calls AsStrongTyped again on
        /// its table, so callers that read a sequence more than once may want to keep the result.
        /// </summary>
        public sealed class DeploymentSteps_GetSteps_Output
        {
            DataSet dataSet;
            
            internal DeploymentSteps_GetSteps_Output(DataSet dataSet)
            {
                this.dataSet = dataSet;
            }
            public IEnumerable<T::DeploymentSteps_Extended> DeploymentSteps_Extended
            {
                get { return this.dataSet.Tables["DeploymentSteps_Extended"].AsStrongTyped<T::DeploymentSteps_Extended>(); }
            }
            public IEnumerable<T::DeploymentStepParameters_Extended> DeploymentStepParameters_Extended
            {
                get { return this.dataSet.Tables["DeploymentStepParameters_Extended"].AsStrongTyped<T::DeploymentStepParameters_Extended>(); }
            }
            public IEnumerable<T::Scripts_Extended> Scripts_Extended
            {
                get { return this.dataSet.Tables["Scripts_Extended"].AsStrongTyped<T::Scripts_Extended>(); }
            }
            public IEnumerable<T::ScriptParameters> ScriptParameters
            {
                get { return this.dataSet.Tables["ScriptParameters"].AsStrongTyped<T::ScriptParameters>(); }
            }
        }
    }
}
