/*
 * Lists event types from a parameterless stored procedure. Execute converts a filled data table to
 * typed rows, while Enumerate reads them through a typed data reader.
 */
using System.Collections.Generic;
using Privobex.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class EventTypes_GetEventTypes : WrappedStoredProcedure<ProGetDataFactory>
    {
        public EventTypes_GetEventTypes()
        {
        }

        public IEnumerable<Tables.EventTypes> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.EventTypes>();
        }

        public IEnumerable<Tables.EventTypes> Enumerate()
        {
            return this.ExecuteDataReader<Tables.EventTypes>();
        }
    }
}
