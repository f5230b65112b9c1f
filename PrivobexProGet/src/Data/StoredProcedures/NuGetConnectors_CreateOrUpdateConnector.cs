/*
 * Runs a stored procedure that creates or updates a NuGet connector from its id, name, URL, filter
 * list, feed id, credentials and timeout. Connector_Id is the only parameter sent both ways, and
 * the Connector_Id property reads it back from the parameter. The resulting id is therefore
 * available only after Execute has run.
 */
using System;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Creates or updates a connector</summary>
    public class NuGetConnectors_CreateOrUpdateConnector : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NuGetConnectors_CreateOrUpdateConnector instance.
        /// </summary>
        public NuGetConnectors_CreateOrUpdateConnector(int? Connector_Id, string Connector_Name, string Connector_Url, string Filter_Csv, int? Feed_Id, string Connector_User_Name, byte[] Connector_Password, int? Timeout_Period)
        {
            // InputOutput lets the procedure write the connector id back into this parameter.
            this.AddParam("@Connector_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Connector_Id);
            this.AddParam("@Connector_Name", DbType.String, 100, ParameterDirection.Input, Connector_Name);
            // The URL is sent as a non-Unicode AnsiString limited to 250.
            this.AddParam("@Connector_Url", DbType.AnsiString, 250, ParameterDirection.Input, Connector_Url);
            this.AddParam("@Filter_Csv", DbType.String, -1, ParameterDirection.Input, Filter_Csv);
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Connector_User_Name", DbType.String, 100, ParameterDirection.Input, Connector_User_Name);
            // The password is passed as binary with size 100, not as a string.
            this.AddParam("@Connector_Password", DbType.Binary, 100, ParameterDirection.Input, Connector_Password);
            this.AddParam("@Timeout_Period", DbType.Int32, 0, ParameterDirection.Input, Timeout_Period);
        }

        public int? Connector_Id
        {
            get { return this.GetParamVal<int?>("@Connector_Id"); }
        }

        /// <summary>
        /// Executes the stored procedure.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
