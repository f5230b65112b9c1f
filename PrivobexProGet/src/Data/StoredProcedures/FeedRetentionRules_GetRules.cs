/*
 * Fetches the retention rules for one feed id as typed extended rows, through a data table in
 * Execute or through a data reader in Enumerate. Both methods run the same procedure with the same
 * single parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class FeedRetentionRules_GetRules : WrappedStoredProcedure<ProGetDataFactory>
    {
        public FeedRetentionRules_GetRules(Int32? Feed_Id)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
        }

        public IEnumerable<Tables.FeedRetentionRules_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.FeedRetentionRules_Extended>();
        }

        public IEnumerable<Tables.FeedRetentionRules_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.FeedRetentionRules_Extended>();
        }
    }
}
