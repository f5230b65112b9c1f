/*
 * Sends a feed id, a rule's current sequence number and its new one, all input-only, to a stored
 * procedure. Execute gets nothing back, so the new order has to be read again, for example with
 * FeedRetentionRules_GetRules.
 */
using System;
using System.Data;
using Privobex.Data;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class FeedRetentionRules_ResequenceRule : WrappedStoredProcedure<ProGetDataFactory>
    {
        public FeedRetentionRules_ResequenceRule(Int32? Feed_Id, Int32? Sequence_Number, Int32? New_Sequence_Number)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Sequence_Number", DbType.Int32, 0, ParameterDirection.Input, Sequence_Number);
            this.AddParam("@New_Sequence_Number", DbType.Int32, 0, ParameterDirection.Input, New_Sequence_Number);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
