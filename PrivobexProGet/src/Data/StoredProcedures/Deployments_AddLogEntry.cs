/*
 * Appends a log entry to a deployment, with the entry text passed as raw bytes rather than a
 * string.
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
    public class Deployments_AddLogEntry : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Deployments_AddLogEntry(int? Deployment_Id, byte[] LogEntry_Text)
        {
            this.AddParam("@Deployment_Id", DbType.Int32, 0, ParameterDirection.Input, Deployment_Id);
            // Binary with a size of -1, the ADO.NET convention for a MAX-length value, so entries
            // of any length are sent.
            this.AddParam("@LogEntry_Text", DbType.Binary, -1, ParameterDirection.Input, LogEntry_Text);
        }
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
