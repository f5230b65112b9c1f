/*
 * Fetches deployment data for one package of a feed. Steps, step parameters, scripts and script
 * parameters arrive as four tables of one DataSet, and each table is exposed as a typed sequence.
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
    public class DeployablePackages_GetDeploymentInfo : WrappedStoredProcedure<ProGetDataFactory>
    {
        public DeployablePackages_GetDeploymentInfo(int? Feed_Id, string Package_Name)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            // The package name is capped at 50 characters, matching the deployable package
            // procedures.
            this.AddParam("@Package_Name", DbType.String, 50, ParameterDirection.Input, Package_Name);
        }
        public DeployablePackages_GetDeploymentInfo_Output Execute()
        {
            // The four names passed here are the keys the output properties use. DataSet.Tables
            // returns null for a name that is not present, so both sides must change together.
            return new DeployablePackages_GetDeploymentInfo_Output(this.ExecuteDataSet("DeploymentSteps_Extended", "DeploymentStepParameters_Extended", "Scripts_Extended", "ScriptParameters"));
        }
        /// <summary>
        /// Holds the DataSet and types the named table anew on each property read, so repeated
        /// reads repeat the conversion.
        /// </summary>
        public sealed class DeployablePackages_GetDeploymentInfo_Output
        {
            DataSet dataSet;
            
            internal DeployablePackages_GetDeploymentInfo_Output(DataSet dataSet)
            {
                this.dataSet = dataSet;
            }
            /// <summary>
            /// Uses the same four table names and record types as DeploymentSteps_GetSteps, which
            /// selects by project instead of by feed and package.
            /// </summary>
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
