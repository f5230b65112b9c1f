/*
 * Runs the ScheduledTasks_GetScheduledTasks stored procedure with one optional feed id and maps
 * each row to ScheduledTasks_Extended. Callers pick between a DataTable-backed result (Execute)
 * and a data-reader-backed result (Enumerate).
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [ScheduledTasks_GetScheduledTasks] stored procedure.
    /// </summary>
    public class ScheduledTasks_GetScheduledTasks : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ScheduledTasks_GetScheduledTasks"/> class.
        /// </summary>
        public ScheduledTasks_GetScheduledTasks(
            int? Feed_Id
            )
        {
            // Feed_Id is nullable and is passed through unchanged as the only input.
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
        }

        /// <summary>
        /// Fills a DataTable with the whole result before mapping it to typed rows.
        /// </summary>
        public IEnumerable<Tables.ScheduledTasks_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.ScheduledTasks_Extended>();
        }

        /// <summary>
        /// Maps rows through a data reader instead of building a DataTable first.
        /// </summary>
        public IEnumerable<Tables.ScheduledTasks_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.ScheduledTasks_Extended>();
        }

    }
}
