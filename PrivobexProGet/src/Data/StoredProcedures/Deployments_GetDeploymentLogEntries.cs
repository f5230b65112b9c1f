/*
 * Reads a deployment's log entries, with the starting point set by From_LogEntry_Sequence, along
 * with Deployments_Extended rows. Both come back as two tables of one DataSet exposed through
 * typed properties.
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
    public class Deployments_GetDeploymentLogEntries : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Deployments_GetDeploymentLogEntries(int? Deployment_Id, int? From_LogEntry_Sequence)
        {
            this.AddParam("@Deployment_Id", DbType.Int32, 0, ParameterDirection.Input, Deployment_Id);
            this.AddParam("@From_LogEntry_Sequence", DbType.Int32, 0, ParameterDirection.Input, From_LogEntry_Sequence);
        }
        public Deployments_GetDeploymentLogEntries_Output Execute()
        {
            // The two names passed here are the keys the output properties look up; DataSet.Tables
            // returns null for a name that is missing.
            return new Deployments_GetDeploymentLogEntries_Output(this.ExecuteDataSet("DeploymentLogEntries", "Deployments_Extended"));
        }
        /// <summary>
        /// The wrapper holds only the DataSet, and each property get types its table's rows anew.
        /// </summary>
        public sealed class Deployments_GetDeploymentLogEntries_Output
        {
            DataSet dataSet;
            
            internal Deployments_GetDeploymentLogEntries_Output(DataSet dataSet)
            {
                this.dataSet = dataSet;
            }
            public IEnumerable<T::DeploymentLogEntries> DeploymentLogEntries
            {
                get { return this.dataSet.Tables["DeploymentLogEntries"].AsStrongTyped<T::DeploymentLogEntries>(); }
            }
            /// <summary>
            /// Deployments_Extended is the same record type the deployment list procedures return.
            /// </summary>
            public IEnumerable<T::Deployments_Extended> Deployments_Extended
            {
                get { return this.dataSet.Tables["Deployments_Extended"].AsStrongTyped<T::Deployments_Extended>(); }
            }
        }
    }
}
