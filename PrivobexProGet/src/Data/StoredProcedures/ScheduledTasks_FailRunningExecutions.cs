using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the ScheduledTasks_FailRunningExecutions stored procedure.
    /// </summary>
    public class ScheduledTasks_FailRunningExecutions : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the ScheduledTasks_FailRunningExecutions class.
        /// </summary>
        public ScheduledTasks_FailRunningExecutions()
        {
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
