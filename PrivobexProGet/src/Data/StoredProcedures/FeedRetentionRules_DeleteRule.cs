/*
 * Passes a feed id and a rule sequence number, both input-only, to a stored procedure and returns
 * nothing. The two values together point at one retention rule.
 */
using System;
using System.Data;
using Privobex.Data;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class FeedRetentionRules_DeleteRule : WrappedStoredProcedure<ProGetDataFactory>
    {
        public FeedRetentionRules_DeleteRule(Int32? Feed_Id, Int32? Sequence_Number)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Sequence_Number", DbType.Int32, 0, ParameterDirection.Input, Sequence_Number);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
