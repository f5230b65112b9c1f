/*
 * Wraps the stored procedure that deletes one connector, identified by feed and sequence number;
 * Execute runs it and returns nothing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Privobex.Data;
using Privobex.ProGet.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;
using T = Privobex.ProGet.Data.Tables;
using SP = Privobex.ProGet.Data.StoredProcedures;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class BowerConnectors_DeleteConnector : WrappedStoredProcedure<ProGetDataFactory>
    {
        public BowerConnectors_DeleteConnector(int? Feed_Id, int? Sequence_Number)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            // Unlike the create-or-update call, the sequence number here is input only, so nothing
            // is read back.
            this.AddParam("@Sequence_Number", DbType.Int32, 0, ParameterDirection.Input, Sequence_Number);
        }
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
