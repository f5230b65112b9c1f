/*
 * Runs a stored procedure that deletes a connector, taking only the connector identifier as input
 * and reading no rows or output values back.
 */
using System;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    #pragma warning disable 1591

    public class Connectors_DeleteConnector : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Connectors_DeleteConnector(Int32? Connector_Id)
        {
            this.AddParam("@Connector_Id", DbType.Int32, 0, ParameterDirection.Input, Connector_Id);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }

    #pragma warning restore 1591
}
