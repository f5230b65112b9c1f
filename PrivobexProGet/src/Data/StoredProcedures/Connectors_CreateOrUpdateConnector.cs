/*
 * Binds the full set of connector fields to a create-or-update stored procedure and runs it as a
 * non-query. Connector_Id is passed both ways, so after Execute the Connector_Id property reads
 * back whatever identifier the procedure left in that parameter.
 */
using System;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    #pragma warning disable 1591

    public class Connectors_CreateOrUpdateConnector : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Connectors_CreateOrUpdateConnector(Int32? Connector_Id, String Connector_Name, String Connector_Url, String ConnectorFilters_Xml, Int32? Feed_Id, String Connector_User_Name, Byte[] Connector_Password, Int32? Timeout_Period)
        {
            this.AddParam("@Connector_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Connector_Id);
            this.AddParam("@Connector_Name", DbType.String, 100, ParameterDirection.Input, Connector_Name);
            this.AddParam("@Connector_Url", DbType.AnsiString, 250, ParameterDirection.Input, Connector_Url);
            // All filters travel as one XML string, not as separate rows or parameters.
            this.AddParam("@ConnectorFilters_Xml", DbType.Xml, 0, ParameterDirection.Input, ConnectorFilters_Xml);
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Connector_User_Name", DbType.String, 100, ParameterDirection.Input, Connector_User_Name);
            // The password is sent as raw bytes, with the parameter sized at 100.
            this.AddParam("@Connector_Password", DbType.Binary, 100, ParameterDirection.Input, Connector_Password);
            this.AddParam("@Timeout_Period", DbType.Int32, 0, ParameterDirection.Input, Timeout_Period);
        }

        /// <summary>
        /// Read this after Execute; it comes from the InputOutput parameter bound above.
        /// </summary>
        public Int32? Connector_Id { get { return this.GetParamVal<Int32?>("@Connector_Id"); } }
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }

    #pragma warning restore 1591
}
