/*
 * Runs the ScheduledTasks_PurgeExecutions stored procedure with three nullable ids and returns
 * nothing, so callers get no count or status back.
 */
using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [ScheduledTasks_PurgeExecutions] stored procedure.
    /// </summary>
    public class ScheduledTasks_PurgeExecutions : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ScheduledTasks_PurgeExecutions"/> class.
        /// </summary>
        public ScheduledTasks_PurgeExecutions(
            int? ScheduledTask_Id,
            int? ScheduledTaskExecution_Id,
            int? Feed_Id
            )
        {
            // All three ids are optional Int32 inputs, and this class does not check which
            // combination is supplied.
            this.AddParam("@ScheduledTask_Id", DbType.Int32, 0, ParameterDirection.Input, ScheduledTask_Id);
            this.AddParam("@ScheduledTaskExecution_Id", DbType.Int32, 0, ParameterDirection.Input, ScheduledTaskExecution_Id);
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
        }

        /// <summary>
        /// The call is fire-and-forget from the caller's side; any failure surfaces only as an
        /// exception from ExecuteNonQuery.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }

    }
}
