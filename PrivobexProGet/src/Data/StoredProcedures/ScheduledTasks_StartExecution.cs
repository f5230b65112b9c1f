/*
 * Starts a scheduled-task execution through the ScheduledTasks_StartExecution stored procedure and
 * hands back the execution id. The id travels as an input/output parameter, so the id passed to
 * the constructor goes in and the procedure's value comes back out.
 */
using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [ScheduledTasks_StartExecution] stored procedure.
    /// </summary>
    public class ScheduledTasks_StartExecution : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ScheduledTasks_StartExecution"/> class.
        /// </summary>
        public ScheduledTasks_StartExecution(
            int? ScheduledTask_Id,
            string InitiatedBy_User,
            int? ScheduledTaskExecution_Id
            )
        {
            this.AddParam("@ScheduledTask_Id", DbType.Int32, 0, ParameterDirection.Input, ScheduledTask_Id);
            // The user name is sent as a String parameter sized 255.
            this.AddParam("@InitiatedBy_User", DbType.String, 255, ParameterDirection.Input, InitiatedBy_User);
            // InputOutput: the value given here is sent in, and the procedure's output replaces
            // it.
            this.AddParam("@ScheduledTaskExecution_Id", DbType.Int32, 0, ParameterDirection.InputOutput, ScheduledTaskExecution_Id);
        }

        /// <summary>
        /// Reads the parameter's current value, so it shows the procedure's output only after
        /// Execute has run.
        /// </summary>
        public int? ScheduledTaskExecution_Id
        {
            get { return this.GetParamVal<int?>("@ScheduledTaskExecution_Id"); }
        }

        /// <summary>
        /// Runs the procedure first and only then reads the output parameter; reversing the order
        /// would return the input value.
        /// </summary>
        public int? Execute()
        {
            this.ExecuteNonQuery();
            return this.ScheduledTaskExecution_Id;
        }

    }
}
