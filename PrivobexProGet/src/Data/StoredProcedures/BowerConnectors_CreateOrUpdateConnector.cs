/*
 * Wraps the stored procedure that creates or updates a feed's registry connector. The sequence
 * number goes in and comes back out, so the caller learns which connector was written.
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
    public class BowerConnectors_CreateOrUpdateConnector : WrappedStoredProcedure<ProGetDataFactory>
    {
        public BowerConnectors_CreateOrUpdateConnector(int? Feed_Id, int? Sequence_Number, string Registry_Url, string Filter_Csv)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            // InputOutput: the value sent in is replaced by the one the procedure sets, which is
            // read back through Sequence_Number.
            this.AddParam("@Sequence_Number", DbType.Int32, 0, ParameterDirection.InputOutput, Sequence_Number);
            this.AddParam("@Registry_Url", DbType.String, 1000, ParameterDirection.Input, Registry_Url);
            this.AddParam("@Filter_Csv", DbType.String, 1000, ParameterDirection.Input, Filter_Csv);
        }
        public int? Sequence_Number { get { return base.GetParamVal<int?>("@Sequence_Number"); } }
        /// <summary>
        /// Output parameter values are filled in only once the command has run, so the property
        /// must be read after ExecuteNonQuery, not before.
        /// </summary>
        public int? Execute()
        {
            this.ExecuteNonQuery();
            return this.Sequence_Number;
        }
    }
}
