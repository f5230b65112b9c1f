/*
 * Updates a scheduled task's settings through the ScheduledTasks_UpdateScheduledTask stored
 * procedure. It passes the task id, a frequency in hours, start and end times in minutes, and two
 * one-character indicators. The procedure returns nothing back to the caller.
 */
using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [ScheduledTasks_UpdateScheduledTask] stored procedure.
    /// </summary>
    public class ScheduledTasks_UpdateScheduledTask : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ScheduledTasks_UpdateScheduledTask"/> class.
        /// </summary>
        public ScheduledTasks_UpdateScheduledTask(
            int? ScheduledTask_Id,
            int? Frequency_Hours,
            int? StartTimeOfDay_Minutes,
            int? EndTimeOfDay_Minutes,
            string Active_Indicator,
            string RunImmediately_Indicator
            )
        {
            this.AddParam("@ScheduledTask_Id", DbType.Int32, 0, ParameterDirection.Input, ScheduledTask_Id);
            // The frequency and both time values are plain Int32 inputs; this class applies no
            // range or ordering checks between start and end.
            this.AddParam("@Frequency_Hours", DbType.Int32, 0, ParameterDirection.Input, Frequency_Hours);
            this.AddParam("@StartTimeOfDay_Minutes", DbType.Int32, 0, ParameterDirection.Input, StartTimeOfDay_Minutes);
            this.AddParam("@EndTimeOfDay_Minutes", DbType.Int32, 0, ParameterDirection.Input, EndTimeOfDay_Minutes);
            // Both indicators are fixed-length ANSI strings of size 1, so each one carries a
            // single-character code.
            this.AddParam("@Active_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Active_Indicator);
            this.AddParam("@RunImmediately_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, RunImmediately_Indicator);
        }

        /// <summary>
        /// Runs the update and returns nothing, so callers cannot tell from this call whether a row
        /// matched the id.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }

    }
}
