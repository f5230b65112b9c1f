/*
 * Runs a parameterless stored procedure and returns its rows as typed event-occurrence user
 * records, either through a data table (Execute) or through a data reader (Enumerate).
 */
using System.Collections.Generic;
using Privobex.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class EventOccurrences_GetUsers : WrappedStoredProcedure<ProGetDataFactory>
    {
        public EventOccurrences_GetUsers()
        {
        }

        public IEnumerable<Tables.EventOccurrences_Users> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.EventOccurrences_Users>();
        }

        public IEnumerable<Tables.EventOccurrences_Users> Enumerate()
        {
            return this.ExecuteDataReader<Tables.EventOccurrences_Users>();
        }
    }
}
