/*
 * Lists event occurrences through two read paths over the same procedure, with Event_Count as the
 * only input.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    #pragma warning disable 1591

    public class Events_GetEventOccurences : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Events_GetEventOccurences(Int32? Event_Count)
        {
            this.AddParam("@Event_Count", DbType.Int32, 0, ParameterDirection.Input, Event_Count);
        }

        public IEnumerable<Tables.EventOccurences> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.EventOccurences>();
        }
        /// <summary>
        /// Enumerate reads through a data reader, while Execute first fills a whole DataTable and
        /// then wraps it.
        /// </summary>
        public IEnumerable<Tables.EventOccurences> Enumerate()
        {
            return this.ExecuteDataReader<Tables.EventOccurences>();
        }
    }

    #pragma warning restore 1591
}
