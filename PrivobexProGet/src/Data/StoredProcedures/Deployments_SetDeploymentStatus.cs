/*
 * Wraps the stored procedure that sets a deployment's status; Execute returns nothing.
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
    public class Deployments_SetDeploymentStatus : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Deployments_SetDeploymentStatus(int? Deployment_Id, string DeploymentStatus_Code)
        {
            this.AddParam("@Deployment_Id", DbType.Int32, 0, ParameterDirection.Input, Deployment_Id);
            // The status is a one-character code, sent as a fixed-length non-Unicode string; the
            // procedure decides which codes it accepts.
            this.AddParam("@DeploymentStatus_Code", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, DeploymentStatus_Code);
        }
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
