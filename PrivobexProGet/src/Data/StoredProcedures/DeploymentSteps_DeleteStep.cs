/*
 * Wraps the stored procedure that deletes one deployment step by its id, the id CreateOrUpdateStep
 * returns; Execute reads nothing back.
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
    public class DeploymentSteps_DeleteStep : WrappedStoredProcedure<ProGetDataFactory>
    {
        public DeploymentSteps_DeleteStep(int? DeploymentStep_Id)
        {
            // The id is input only here, unlike in DeploymentSteps_CreateOrUpdateStep.
            this.AddParam("@DeploymentStep_Id", DbType.Int32, 0, ParameterDirection.Input, DeploymentStep_Id);
        }
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
