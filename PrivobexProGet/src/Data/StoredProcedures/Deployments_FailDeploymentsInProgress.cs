/*
 * Wraps a parameterless stored procedure named for failing deployments still in progress; Execute
 * runs it as a non-query and returns nothing.
 */
using System.Data.SqlClient;
using Privobex.Data;
using Privobex.ProGet.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;
using T = Privobex.ProGet.Data.Tables;
using SP = Privobex.ProGet.Data.StoredProcedures;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Deployments_FailDeploymentsInProgress : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Deployments_FailDeploymentsInProgress()
        {
        }
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
