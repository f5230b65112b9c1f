/*
 * Passes a feed id and an adapter sequence number, both input-only, to a stored procedure and
 * returns nothing. The pair together picks the adapter.
 */
using System;
using System.Data;
using Privobex.Data;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class FeedAdapters_DeleteFeedAdapter : WrappedStoredProcedure<ProGetDataFactory>
    {
        public FeedAdapters_DeleteFeedAdapter(Int32? Feed_Id, Int32? FeedAdapter_Sequence)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@FeedAdapter_Sequence", DbType.Int32, 0, ParameterDirection.Input, FeedAdapter_Sequence);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
