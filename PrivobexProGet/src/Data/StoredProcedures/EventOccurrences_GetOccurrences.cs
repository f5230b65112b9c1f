/*
 * Fetches event occurrence rows for a feed id through a stored procedure and offers two ways to
 * run it that return the same row type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class EventOccurrences_GetOccurrences : WrappedStoredProcedure<ProGetDataFactory>
    {
        public EventOccurrences_GetOccurrences(Int32? Feed_Id)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
        }

        public IEnumerable<Tables.EventOccurrences> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.EventOccurrences>();
        }

        /// <summary>
        /// Reads the rows through a data reader typed to the row class instead of first loading a
        /// data table.
        /// </summary>
        public IEnumerable<Tables.EventOccurrences> Enumerate()
        {
            return this.ExecuteDataReader<Tables.EventOccurrences>();
        }
    }
}
