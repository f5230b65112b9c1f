using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the ScheduledTasks_GetExecutions stored procedure.
    /// </summary>
    public class ScheduledTasks_GetExecutions : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the ScheduledTasks_GetExecutions class.
        /// </summary>
        public ScheduledTasks_GetExecutions(int? ScheduledTask_Id, int? Max_Results)
        {
            this.AddParam("@ScheduledTask_Id", DbType.Int32, 0, ParameterDirection.Input, ScheduledTask_Id);
            this.AddParam("@Max_Results", DbType.Int32, 0, ParameterDirection.Input, Max_Results);
        }
                /// <summary>
        /// Executes the stored procedure and returns its results.
        /// </summary>
        public IEnumerable<Tables.ScheduledTaskExecutions> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.ScheduledTaskExecutions>();
        }
        /// <summary>
        /// Executes the stored procedure immediately and returns its results.
        /// </summary>
        public IEnumerable<Tables.ScheduledTaskExecutions> Enumerate()
        {
            return this.ExecuteDataReader<Tables.ScheduledTaskExecutions>();
        }
    }
}
