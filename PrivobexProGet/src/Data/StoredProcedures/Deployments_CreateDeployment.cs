/*
 * Wraps the stored procedure that creates a deployment for a project, release and environment, and
 * returns the deployment id the procedure writes to its InputOutput parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Privobex.Data;
using Privobex.ProGet.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;
using T = Privobex.ProGet.Data.Tables;
using SP = Privobex.ProGet.Data.StoredProcedures;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Deployments_CreateDeployment : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Deployments_CreateDeployment(int? Deployment_Id, int? Project_Id, string Release_Number, int? Environment_Id, DateTime? DeploymentStart_Date, string Sequential_Indicator)
        {
            // InputOutput: whatever id is passed goes in, and the procedure's value is read back
            // through Deployment_Id.
            this.AddParam("@Deployment_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Deployment_Id);
            this.AddParam("@Project_Id", DbType.Int32, 0, ParameterDirection.Input, Project_Id);
            this.AddParam("@Release_Number", DbType.String, 50, ParameterDirection.Input, Release_Number);
            this.AddParam("@Environment_Id", DbType.Int32, 0, ParameterDirection.Input, Environment_Id);
            this.AddParam("@DeploymentStart_Date", DbType.DateTime, 0, ParameterDirection.Input, DeploymentStart_Date);
            // The sequential indicator is a one-character code, sent as a fixed-length non-Unicode
            // string.
            this.AddParam("@Sequential_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Sequential_Indicator);
        }
        public int? Deployment_Id { get { return base.GetParamVal<int?>("@Deployment_Id"); } }
        /// <summary>
        /// Output values are filled in only after the command runs, so Execute reads Deployment_Id
        /// after ExecuteNonQuery.
        /// </summary>
        public int? Execute()
        {
            this.ExecuteNonQuery();
            return this.Deployment_Id;
        }
    }
}
