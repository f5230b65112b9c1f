using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the ScheduledTasks_EndExecution stored procedure.
    /// </summary>
    public class ScheduledTasks_EndExecution : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the ScheduledTasks_EndExecution class.
        /// </summary>
        public ScheduledTasks_EndExecution(int? ScheduledTaskExecution_Id, int? HighestLogMessage_Level)
        {
            this.AddParam("@ScheduledTaskExecution_Id", DbType.Int32, 0, ParameterDirection.Input, ScheduledTaskExecution_Id);
            this.AddParam("@HighestLogMessage_Level", DbType.Int32, 0, ParameterDirection.Input, HighestLogMessage_Level);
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
