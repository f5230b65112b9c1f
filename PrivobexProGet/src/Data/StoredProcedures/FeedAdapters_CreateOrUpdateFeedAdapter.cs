/*
 * Runs a stored procedure that saves one adapter of a feed, keyed by feed id and sequence number,
 * with a name, a type code and a configuration string. Execute returns nothing, so after it runs
 * the sequence must be read from the FeedAdapter_Sequence property.
 */
using System;
using System.Data;
using Privobex.Data;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class FeedAdapters_CreateOrUpdateFeedAdapter : WrappedStoredProcedure<ProGetDataFactory>
    {
        public FeedAdapters_CreateOrUpdateFeedAdapter(Int32? Feed_Id, Int32? FeedAdapter_Sequence, String FeedAdapter_Name, String FeedAdapterType_Code, String FeedAdapter_Configuration)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@FeedAdapter_Sequence", DbType.Int32, 0, ParameterDirection.InputOutput, FeedAdapter_Sequence);
            this.AddParam("@FeedAdapter_Name", DbType.String, 50, ParameterDirection.Input, FeedAdapter_Name);
            this.AddParam("@FeedAdapterType_Code", DbType.AnsiString, 8, ParameterDirection.Input, FeedAdapterType_Code);
            // The configuration is declared with size -1 rather than a fixed width such as the
            // name's 50 or the type code's 8.
            this.AddParam("@FeedAdapter_Configuration", DbType.AnsiString, -1, ParameterDirection.Input, FeedAdapter_Configuration);
        }

        public Int32? FeedAdapter_Sequence => this.GetParamVal<Int32?>("@FeedAdapter_Sequence");

        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
