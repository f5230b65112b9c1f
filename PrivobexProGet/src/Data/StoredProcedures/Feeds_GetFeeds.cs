/*
 * Lists feeds through a stored procedure that takes one single-character indicator about inactive
 * feeds. Execute returns rows from a data table, and Enumerate returns the same row type from a
 * data reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Feeds_GetFeeds : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Feeds_GetFeeds(String IncludeInactive_Indicator)
        {
            this.AddParam("@IncludeInactive_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, IncludeInactive_Indicator);
        }

        public IEnumerable<Tables.Feeds> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.Feeds>();
        }

        public IEnumerable<Tables.Feeds> Enumerate()
        {
            return this.ExecuteDataReader<Tables.Feeds>();
        }
    }
}
