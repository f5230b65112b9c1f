/*
 * Runs a stored procedure that moves a connector filter from one sequence number to another. It
 * takes the connector identifier and both positions as inputs and returns nothing.
 */
using System;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    #pragma warning disable 1591

    public class Connectors_ResequenceFilter : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Connectors_ResequenceFilter(Int32? Connector_Id, Int32? Filter_Sequence, Int32? New_Filter_Sequence)
        {
            this.AddParam("@Connector_Id", DbType.Int32, 0, ParameterDirection.Input, Connector_Id);
            // Unlike in Connectors_AddFilter, the sequence here is input only, so no value comes
            // back.
            this.AddParam("@Filter_Sequence", DbType.Int32, 0, ParameterDirection.Input, Filter_Sequence);
            this.AddParam("@New_Filter_Sequence", DbType.Int32, 0, ParameterDirection.Input, New_Filter_Sequence);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }

    #pragma warning restore 1591
}
