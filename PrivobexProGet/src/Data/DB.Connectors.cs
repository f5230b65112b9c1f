/*
 * Manages connectors and their cached responses through stored procedures. The create-or-update
 * call sends eleven parameters, and the last of them, @Connector_Id, is input-output: the caller
 * can pass an id in and gets back whatever the procedure leaves in it, read by array position 10
 * in both the blocking and async forms. Cached responses are looked up by connector id plus a
 * binary request hash, deleted by response id, and listed alongside connectors through a
 * two-result-set read. Inserting or reordering entries in the create-or-update array would break
 * the read-back of the id.
 */
using System.Linq;
using System.Threading.Tasks;
using Privobex.Data;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        public sealed partial class Context
        {
            /// <summary>
            /// The last four arguments are optional. If Connector_Id is left null, the parameter is
            /// still sent as input-output so the procedure can fill it. Password_Bytes is passed as
            /// raw binary with a declared size of 200, and Filter_Csv as Unicode text with size -1.
            /// </summary>
            public System.Int32? Connectors_CreateOrUpdateConnector(System.String FeedType_Name, System.String Connector_Name, System.String Connector_Url, System.String Filter_Csv, System.String User_Name, System.Byte[] Password_Bytes, System.Int32? Timeout_Period, System.Nullable<Privobex.Data.YNIndicator> MetadataCache_Enabled_Indicator = null, System.Int32? MetadataCache_Minutes = null, System.Int32? MetadataCache_Count = null, System.Int32? Connector_Id = null)
            {
                // The cache indicator is sent as the enum member's name, obtained through
                // ToString, into a one-character fixed-length ANSI field, so a member whose name
                // is longer than one character would not fit. When the nullable has no value, a
                // null parameter is sent.
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@FeedType_Name", System.Data.DbType.AnsiString, 20, System.Data.ParameterDirection.Input, FeedType_Name),
                    new Privobex.Data.GenericDbParameter("@Connector_Name", System.Data.DbType.String, 100, System.Data.ParameterDirection.Input, Connector_Name),
                    new Privobex.Data.GenericDbParameter("@Connector_Url", System.Data.DbType.AnsiString, 250, System.Data.ParameterDirection.Input, Connector_Url),
                    new Privobex.Data.GenericDbParameter("@Filter_Csv", System.Data.DbType.String, -1, System.Data.ParameterDirection.Input, Filter_Csv),
                    new Privobex.Data.GenericDbParameter("@User_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, User_Name),
                    new Privobex.Data.GenericDbParameter("@Password_Bytes", System.Data.DbType.Binary, 200, System.Data.ParameterDirection.Input, Password_Bytes),
                    new Privobex.Data.GenericDbParameter("@Timeout_Period", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Timeout_Period),
                    new Privobex.Data.GenericDbParameter("@MetadataCache_Enabled_Indicator", System.Data.DbType.AnsiStringFixedLength, 1, System.Data.ParameterDirection.Input, MetadataCache_Enabled_Indicator.HasValue ? MetadataCache_Enabled_Indicator.ToString() : null),
                    new Privobex.Data.GenericDbParameter("@MetadataCache_Minutes", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, MetadataCache_Minutes),
                    new Privobex.Data.GenericDbParameter("@MetadataCache_Count", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, MetadataCache_Count),
                    new Privobex.Data.GenericDbParameter("@Connector_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.InputOutput, Connector_Id)
                };
                
                // Runs the procedure for its effect and its output parameter; no result set is
                // read here.
                this.ExecuteNonQuery("Connectors_CreateOrUpdateConnector", @params);
                // Reads the output from index 10, which is the @Connector_Id slot. A database null
                // arrives as DBNull.Value, and casting that to int? would throw, so it is mapped
                // to null first; otherwise the boxed value is unboxed, so a returned 42 yields 42.
                return System.Convert.IsDBNull(@params[10].Value) ? null : (System.Int32?)@params[10].Value;
            }
            
            /// <summary>
            /// Builds the same eleven parameters in the same order as the blocking method,
            /// including Connector_Id last as input-output.
            /// </summary>
            public System.Threading.Tasks.Task<System.Int32?> Connectors_CreateOrUpdateConnectorAsync(System.String FeedType_Name, System.String Connector_Name, System.String Connector_Url, System.String Filter_Csv, System.String User_Name, System.Byte[] Password_Bytes, System.Int32? Timeout_Period, System.Nullable<Privobex.Data.YNIndicator> MetadataCache_Enabled_Indicator = null, System.Int32? MetadataCache_Minutes = null, System.Int32? MetadataCache_Count = null, System.Int32? Connector_Id = null)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@FeedType_Name", System.Data.DbType.AnsiString, 20, System.Data.ParameterDirection.Input, FeedType_Name),
                    new Privobex.Data.GenericDbParameter("@Connector_Name", System.Data.DbType.String, 100, System.Data.ParameterDirection.Input, Connector_Name),
                    new Privobex.Data.GenericDbParameter("@Connector_Url", System.Data.DbType.AnsiString, 250, System.Data.ParameterDirection.Input, Connector_Url),
                    new Privobex.Data.GenericDbParameter("@Filter_Csv", System.Data.DbType.String, -1, System.Data.ParameterDirection.Input, Filter_Csv),
                    new Privobex.Data.GenericDbParameter("@User_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, User_Name),
                    new Privobex.Data.GenericDbParameter("@Password_Bytes", System.Data.DbType.Binary, 200, System.Data.ParameterDirection.Input, Password_Bytes),
                    new Privobex.Data.GenericDbParameter("@Timeout_Period", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Timeout_Period),
                    new Privobex.Data.GenericDbParameter("@MetadataCache_Enabled_Indicator", System.Data.DbType.AnsiStringFixedLength, 1, System.Data.ParameterDirection.Input, MetadataCache_Enabled_Indicator.HasValue ? MetadataCache_Enabled_Indicator.ToString() : null),
                    new Privobex.Data.GenericDbParameter("@MetadataCache_Minutes", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, MetadataCache_Minutes),
                    new Privobex.Data.GenericDbParameter("@MetadataCache_Count", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, MetadataCache_Count),
                    new Privobex.Data.GenericDbParameter("@Connector_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.InputOutput, Connector_Id)
                };
                
                // The third argument, 10, is the index of @Connector_Id in the array, the same
                // slot the blocking version reads after execution. Both must change together if
                // the array is ever reordered.
                return this.ExecuteScalarAsync<System.Int32?>("Connectors_CreateOrUpdateConnector", @params, 10);
            }
            
            /// <summary>
            /// Identifies the response by its id. Populated_Date and Request_Count are optional,
            /// default to null, and are sent even when they are null.
            /// </summary>
            public void Connectors_DeleteCachedResponse(System.Int32? ConnectorResponse_Id, System.DateTime? Populated_Date = null, System.Int32? Request_Count = null)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@ConnectorResponse_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, ConnectorResponse_Id),
                    new Privobex.Data.GenericDbParameter("@Populated_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, Populated_Date),
                    new Privobex.Data.GenericDbParameter("@Request_Count", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Request_Count)
                };
                
                this.ExecuteNonQuery("Connectors_DeleteCachedResponse", @params);
            }
            
            public System.Threading.Tasks.Task Connectors_DeleteCachedResponseAsync(System.Int32? ConnectorResponse_Id, System.DateTime? Populated_Date = null, System.Int32? Request_Count = null)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@ConnectorResponse_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, ConnectorResponse_Id),
                    new Privobex.Data.GenericDbParameter("@Populated_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, Populated_Date),
                    new Privobex.Data.GenericDbParameter("@Request_Count", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Request_Count)
                };
                
                return this.ExecuteNonQueryAsync("Connectors_DeleteCachedResponse", @params);
            }
            
            /// <summary>
            /// The delete is keyed only by connector id; no feed type or name is passed.
            /// </summary>
            public void Connectors_DeleteConnector(System.Int32? Connector_Id)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Connector_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Connector_Id)
                };
                
                this.ExecuteNonQuery("Connectors_DeleteConnector", @params);
            }
            
            public System.Threading.Tasks.Task Connectors_DeleteConnectorAsync(System.Int32? Connector_Id)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Connector_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Connector_Id)
                };
                
                return this.ExecuteNonQueryAsync("Connectors_DeleteConnector", @params);
            }
            
            /// <summary>
            /// The lookup key is the connector id plus the request hash, declared as binary with
            /// size 32. The first returned row is kept, or the default when there is no cached
            /// entry for that pair.
            /// </summary>
            public Tables.ConnectorResponses Connectors_GetCachedResponse(System.Int32? Connector_Id, System.Byte[] Request_Hash)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Connector_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Connector_Id),
                    new Privobex.Data.GenericDbParameter("@Request_Hash", System.Data.DbType.Binary, 32, System.Data.ParameterDirection.Input, Request_Hash)
                };
                
                return this.EnumerateTable<Tables.ConnectorResponses>("Connectors_GetCachedResponse", @params).FirstOrDefault();
            }
            
            /// <summary>
            /// Awaits the full list before FirstOrDefault, so every row the procedure returns is
            /// loaded even though only the first is kept.
            /// </summary>
            public async Task<Tables.ConnectorResponses> Connectors_GetCachedResponseAsync(System.Int32? Connector_Id, System.Byte[] Request_Hash)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Connector_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Connector_Id),
                    new Privobex.Data.GenericDbParameter("@Request_Hash", System.Data.DbType.Binary, 32, System.Data.ParameterDirection.Input, Request_Hash)
                };
                
                return (await this.ExecuteTableAsync<Tables.ConnectorResponses>("Connectors_GetCachedResponse", @params).ConfigureAwait(false)).FirstOrDefault();
            }
            
            /// <summary>
            /// Connector_Id defaults to null and is still sent as a null parameter. The output
            /// object receives two lists: slim response rows and connector rows.
            /// </summary>
            public Outputs.Connectors_GetCachedResponses Connectors_GetCachedResponses(System.Int32? Connector_Id = null)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Connector_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Connector_Id)
                };
                
                var __result = new Outputs.Connectors_GetCachedResponses();
                // The data result is disposed when the block ends. ToList copies each set
                // beforehand, so both lists remain usable afterward.
                using (var __dataResult = this.Execute("Connectors_GetCachedResponses", @params))
                {
                    // Slim response rows are read first and connectors second, matching the order
                    // in which the procedure returns its result sets. The table types determine
                    // the column mapping, so the order here and in the procedure must agree.
                    __result.ConnectorResponses_Slim = StrongDataReader.Read<Tables.ConnectorResponses_Slim>(__dataResult).ToList();
                    // Advances from the response set to the connector set before the second read.
                    __dataResult.Reader.NextResult();
                    
                    __result.Connectors = StrongDataReader.Read<Tables.Connectors>(__dataResult).ToList();
                    // Advances once more after the last set this method reads; nothing beyond it
                    // is consumed before the data result is disposed.
                    __dataResult.Reader.NextResult();
                    
                }
                
                return __result;
            }
        }
    }
}
