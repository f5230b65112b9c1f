/*
 * Passes one feed id, input-only, to a stored procedure and returns nothing once it has run.
 */
using System;
using System.Data;
using Privobex.Data;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Feeds_DeleteFeed : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Feeds_DeleteFeed(Int32? Feed_Id)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
