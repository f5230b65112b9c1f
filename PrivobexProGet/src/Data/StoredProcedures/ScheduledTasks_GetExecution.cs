/*
 * Loads one scheduled task execution by id as three named result sets: task rows, execution rows
 * and execution log rows. Execute passes those names to ExecuteDataSet, and the nested output
 * exposes each table as a typed sequence taken from the stored DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the ScheduledTasks_GetExecution stored procedure.
    /// </summary>
    public class ScheduledTasks_GetExecution : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the ScheduledTasks_GetExecution class.
        /// </summary>
        public ScheduledTasks_GetExecution(int? ScheduledTaskExecution_Id)
        {
            // The execution id is the only input. It is bound as Int32 with size 0, like the other
            // integer parameters.
            this.AddParam("@ScheduledTaskExecution_Id", DbType.Int32, 0, ParameterDirection.Input, ScheduledTaskExecution_Id);
        }

        /// <summary>
        /// Executes the stored procedure and returns its result sets.
        /// </summary>
        public ScheduledTasks_GetExecution_Output Execute()
        {
            // Each name here must match the lookup string in the matching property below, because
            // the DataSet is indexed by name.
            return new ScheduledTasks_GetExecution_Output(this.ExecuteDataSet(new[] { "ScheduledTasks_Extended", "ScheduledTaskExecutions", "ScheduledTaskExecutionLogs" }));
        }

        /// <summary>
        /// Holds the result sets of the ScheduledTasks_GetExecution stored procedure.
        /// </summary>
        public sealed class ScheduledTasks_GetExecution_Output
        {
            /// <summary>
            /// This holds the one DataSet from Execute, and nothing in this class replaces it after
            /// construction.
            /// </summary>
            private DataSet dataSet;

            internal ScheduledTasks_GetExecution_Output(DataSet dataSet)
            {
                this.dataSet = dataSet;
            }

            public IEnumerable<Tables.ScheduledTasks_Extended> ScheduledTasks_Extended
            {
                get { return this.dataSet.Tables["ScheduledTasks_Extended"].AsStrongTyped<Tables.ScheduledTasks_Extended>(); }
            }
            public IEnumerable<Tables.ScheduledTaskExecutions> ScheduledTaskExecutions
            {
                get { return this.dataSet.Tables["ScheduledTaskExecutions"].AsStrongTyped<Tables.ScheduledTaskExecutions>(); }
            }
            public IEnumerable<Tables.ScheduledTaskExecutionLogs> ScheduledTaskExecutionLogs
            {
                // Log rows come from the last named table, ScheduledTaskExecutionLogs, and
                // AsStrongTyped wraps them again on each read.
                get { return this.dataSet.Tables["ScheduledTaskExecutionLogs"].AsStrongTyped<Tables.ScheduledTaskExecutionLogs>(); }
            }
        }
    }
}
