/*
 * Wraps the stored procedure that moves a deployment step to a new sequence position; Execute
 * returns nothing.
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
    public class DeploymentSteps_MoveStep : WrappedStoredProcedure<ProGetDataFactory>
    {
        public DeploymentSteps_MoveStep(int? DeploymentStep_Id, int? New_DeploymentStep_Sequence)
        {
            this.AddParam("@DeploymentStep_Id", DbType.Int32, 0, ParameterDirection.Input, DeploymentStep_Id);
            // Both values are input only, so the resulting order must be read back, for example
            // with DeploymentSteps_GetSteps.
            this.AddParam("@New_DeploymentStep_Sequence", DbType.Int32, 0, ParameterDirection.Input, New_DeploymentStep_Sequence);
        }
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
