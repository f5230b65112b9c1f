/*
 * Loads a single deployment step and its parameters as two named tables kept in one DataSet and
 * exposed as typed sequences.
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
    public class DeploymentSteps_GetStep : WrappedStoredProcedure<ProGetDataFactory>
    {
        public DeploymentSteps_GetStep(int? DeploymentStep_Id)
        {
            this.AddParam("@DeploymentStep_Id", DbType.Int32, 0, ParameterDirection.Input, DeploymentStep_Id);
        }
        public DeploymentSteps_GetStep_Output Execute()
        {
            // Unlike DeploymentSteps_GetSteps, only two tables are requested, so this output
            // carries no script data.
            return new DeploymentSteps_GetStep_Output(this.ExecuteDataSet("DeploymentSteps_Extended", "DeploymentStepParameters_Extended"));
        }
        /// <summary>
        /// Each property looks up its table by the same name passed to ExecuteDataSet and types the
        /// rows anew on every read; a mismatched name gives a null table.
        /// </summary>
        public sealed class DeploymentSteps_GetStep_Output
        {
            DataSet dataSet;
            
            internal DeploymentSteps_GetStep_Output(DataSet dataSet)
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
        }
    }
}
