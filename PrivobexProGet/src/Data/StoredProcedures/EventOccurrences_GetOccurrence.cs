/*
 * Looks up one event occurrence by id through a stored procedure and returns it as a typed row.
 */
using System;
using System.Data;
using System.Linq;
using Privobex.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class EventOccurrences_GetOccurrence : WrappedStoredProcedure<ProGetDataFactory>
    {
        public EventOccurrences_GetOccurrence(Int32? EventOccurrence_Id)
        {
            this.AddParam("@EventOccurrence_Id", DbType.Int32, 0, ParameterDirection.Input, EventOccurrence_Id);
        }

        public Tables.EventOccurrences Execute()
        {
            // Only the first row is kept, and when the result is empty FirstOrDefault yields the
            // row type's default.
            return this.ExecuteDataTable().AsStrongTyped<Tables.EventOccurrences>().FirstOrDefault();
        }
    }
}
