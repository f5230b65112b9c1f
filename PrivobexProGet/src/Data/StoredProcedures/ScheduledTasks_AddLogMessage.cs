using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the ScheduledTasks_AddLogMessage stored procedure.
    /// </summary>
    public class ScheduledTasks_AddLogMessage : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the ScheduledTasks_AddLogMessage class.
        /// </summary>
        public ScheduledTasks_AddLogMessage(int? ScheduledTaskExecution_Id, int? LogMessage_Level, byte[] LogMessage_Text)
        {
            this.AddParam("@ScheduledTaskExecution_Id", DbType.Int32, 0, ParameterDirection.Input, ScheduledTaskExecution_Id);
            this.AddParam("@LogMessage_Level", DbType.Int32, 0, ParameterDirection.Input, LogMessage_Level);
            this.AddParam("@LogMessage_Text", DbType.Binary, -1, ParameterDirection.Input, LogMessage_Text);
        }
                /// <summary>
        /// Executes the stored procedure immediately.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
