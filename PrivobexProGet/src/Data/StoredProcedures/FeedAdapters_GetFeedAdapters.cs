/*
 * Fetches the adapters for one feed id from a stored procedure as typed rows. Execute goes through
 * a data table and Enumerate goes through a data reader, and both yield the same row type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class FeedAdapters_GetFeedAdapters : WrappedStoredProcedure<ProGetDataFactory>
    {
        public FeedAdapters_GetFeedAdapters(Int32? Feed_Id)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
        }

        public IEnumerable<Tables.FeedAdapters> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.FeedAdapters>();
        }

        public IEnumerable<Tables.FeedAdapters> Enumerate()
        {
            return this.ExecuteDataReader<Tables.FeedAdapters>();
        }
    }
}
