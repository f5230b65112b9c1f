/*
 * Wraps the stored procedures for API keys and their access logs as typed methods on the
 * DB.Context partial class, each in a synchronous and an asynchronous form. Every method builds a
 * GenericDbParameter array whose names, DbTypes and sizes match the procedure's parameters, then
 * passes the procedure name and the array to one of the context's execution helpers. Deletes and
 * request logging go through ExecuteNonQuery or ExecuteNonQueryAsync. Reads map rows to Tables
 * types, and single-row lookups keep only the first row. Create-or-update sends the key id as
 * InputOutput and returns the value found there after the call.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

using Privobex.Data;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        public sealed partial class Context
        {
            /// <summary>
            /// CreateOrUpdateApiKey partial-method declaration
            /// </summary>
            public int? ApiKeys_CreateOrUpdateApiKey(string ApiKey_Text, string ApiKey_Description, string ApiKey_Configuration, int? ApiKey_Id = null)
            {
                // Array order matters here: the InputOutput id sits at index 3, and the return
                // statement reads that slot by position. The key text goes as a non-Unicode
                // AnsiString of up to 50 characters. The description is a Unicode String with size
                // -1, the ADO.NET convention for an unbounded length. The configuration is bound
                // as DbType.Xml.
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@ApiKey_Text", DbType.AnsiString, 50, ParameterDirection.Input, ApiKey_Text),
                    new GenericDbParameter("@ApiKey_Description", DbType.String, -1, ParameterDirection.Input, ApiKey_Description),
                    new GenericDbParameter("@ApiKey_Configuration", DbType.Xml, 0, ParameterDirection.Input, ApiKey_Configuration),
                    new GenericDbParameter("@ApiKey_Id", DbType.Int32, 0, ParameterDirection.InputOutput, ApiKey_Id)
                };

                // Runs the procedure. After it returns, whatever the procedure assigned to
                // @ApiKey_Id is expected in inParams[3].Value.
                this.ExecuteNonQuery("ApiKeys_CreateOrUpdateApiKey", inParams);

                // A DBNull output becomes null; otherwise the boxed int is unboxed. For example,
                // calling with ApiKey_Id null when the procedure writes 42 returns 42. If
                // parameters are added or reordered, the index 3 must move with @ApiKey_Id.
                return (int?)(Convert.IsDBNull(inParams[3].Value) ? null : inParams[3].Value);
            }
            /// <summary>
            /// CreateOrUpdateApiKey partial-method declaration
            /// </summary>
            public Task<int?> ApiKeys_CreateOrUpdateApiKeyAsync(string ApiKey_Text, string ApiKey_Description, string ApiKey_Configuration, int? ApiKey_Id = null)
            {
                // Same layout as the synchronous overload, so @ApiKey_Id is again at index 3.
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@ApiKey_Text", DbType.AnsiString, 50, ParameterDirection.Input, ApiKey_Text),
                    new GenericDbParameter("@ApiKey_Description", DbType.String, -1, ParameterDirection.Input, ApiKey_Description),
                    new GenericDbParameter("@ApiKey_Configuration", DbType.Xml, 0, ParameterDirection.Input, ApiKey_Configuration),
                    new GenericDbParameter("@ApiKey_Id", DbType.Int32, 0, ParameterDirection.InputOutput, ApiKey_Id)
                };

                // The task is returned without awaiting. The 3 is the position of @ApiKey_Id in
                // inParams, the same slot the synchronous overload reads after execution.
                return this.ExecuteScalarAsync<int?>("ApiKeys_CreateOrUpdateApiKey", inParams, 3);
            }

            /// <summary>
            /// DeleteApiKey partial-method declaration
            /// </summary>
            public void ApiKeys_DeleteApiKey(int? ApiKey_Id)
            {
                // A single Int32 input. A null id is passed through to the parameter unchanged.
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@ApiKey_Id", DbType.Int32, 0, ParameterDirection.Input, ApiKey_Id)
                };

                // Nothing is read back after the call, and the method returns nothing.
                this.ExecuteNonQuery("ApiKeys_DeleteApiKey", inParams);
            }

            /// <summary>
            /// DeleteApiKey partial-method declaration
            /// </summary>
            public async Task ApiKeys_DeleteApiKeyAsync(int? ApiKey_Id)
            {
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@ApiKey_Id", DbType.Int32, 0, ParameterDirection.Input, ApiKey_Id)
                };

                // ConfigureAwait(false) lets the continuation resume without the caller's
                // synchronization context; nothing after the await needs that context.
                await this.ExecuteNonQueryAsync("ApiKeys_DeleteApiKey", inParams).ConfigureAwait(false);
            }

            /// <summary>
            /// GetAccessLog partial-method declaration
            /// </summary>
            public Tables.ApiKeyAccessLogs ApiKeys_GetAccessLog(int? ApiKeyAccessLog_Id)
            {
                // Looks up one access-log entry by its own id, not by the key id.
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@ApiKeyAccessLog_Id", DbType.Int32, 0, ParameterDirection.Input, ApiKeyAccessLog_Id)
                };

                // FirstOrDefault keeps only the first mapped row. When the procedure yields no
                // rows, the method returns the default of Tables.ApiKeyAccessLogs, so callers must
                // handle that case.
                return this.EnumerateTable<Tables.ApiKeyAccessLogs>("ApiKeys_GetAccessLog", inParams).FirstOrDefault();
            }
            /// <summary>
            /// GetAccessLog partial-method declaration
            /// </summary>
            public async Task<Tables.ApiKeyAccessLogs> ApiKeys_GetAccessLogAsync(int? ApiKeyAccessLog_Id)
            {
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@ApiKeyAccessLog_Id", DbType.Int32, 0, ParameterDirection.Input, ApiKeyAccessLog_Id)
                };

                // The whole IList is awaited before FirstOrDefault picks its first element, so any
                // extra rows are still loaded into the list.
                return (await this.ExecuteTableAsync<Tables.ApiKeyAccessLogs>("ApiKeys_GetAccessLog", inParams).ConfigureAwait(false)).FirstOrDefault();
            }

            /// <summary>
            /// GetAccessLogs partial-method declaration
            /// </summary>
            public IEnumerable<Tables.ApiKeyAccessLogs> ApiKeys_GetAccessLogs(int? ApiKey_Id, int? Log_Count)
            {
                // Both inputs are nullable Int32 values, bound as the caller supplies them: the
                // key id and a log count.
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@ApiKey_Id", DbType.Int32, 0, ParameterDirection.Input, ApiKey_Id),
                    new GenericDbParameter("@Log_Count", DbType.Int32, 0, ParameterDirection.Input, Log_Count)
                };

                // Returns EnumerateTable's sequence as is; no copying or counting happens here.
                return this.EnumerateTable<Tables.ApiKeyAccessLogs>("ApiKeys_GetAccessLogs", inParams);
            }
            /// <summary>
            /// GetAccessLogs partial-method declaration
            /// </summary>
            public Task<IList<Tables.ApiKeyAccessLogs>> ApiKeys_GetAccessLogsAsync(int? ApiKey_Id, int? Log_Count)
            {
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@ApiKey_Id", DbType.Int32, 0, ParameterDirection.Input, ApiKey_Id),
                    new GenericDbParameter("@Log_Count", DbType.Int32, 0, ParameterDirection.Input, Log_Count)
                };

                // Returns the IList task unawaited. This async overload exposes a list, while the
                // synchronous one exposes an IEnumerable.
                return this.ExecuteTableAsync<Tables.ApiKeyAccessLogs>("ApiKeys_GetAccessLogs", inParams);
            }

            /// <summary>
            /// GetApiKey partial-method declaration
            /// </summary>
            public Tables.ApiKeys ApiKeys_GetApiKey(int? ApiKey_Id)
            {
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@ApiKey_Id", DbType.Int32, 0, ParameterDirection.Input, ApiKey_Id)
                };

                // Returns the first row, or the row type's default when the id matches nothing.
                return this.EnumerateTable<Tables.ApiKeys>("ApiKeys_GetApiKey", inParams).FirstOrDefault();
            }
            /// <summary>
            /// GetApiKey partial-method declaration
            /// </summary>
            public async Task<Tables.ApiKeys> ApiKeys_GetApiKeyAsync(int? ApiKey_Id)
            {
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@ApiKey_Id", DbType.Int32, 0, ParameterDirection.Input, ApiKey_Id)
                };

                // Awaits the full list, then takes its first element or the default.
                return (await this.ExecuteTableAsync<Tables.ApiKeys>("ApiKeys_GetApiKey", inParams).ConfigureAwait(false)).FirstOrDefault();
            }

            /// <summary>
            /// GetApiKeyByName partial-method declaration
            /// </summary>
            public Tables.ApiKeys ApiKeys_GetApiKeyByName(string ApiKey_Text)
            {
                // Looks up by the key text itself. It is sent as a non-Unicode string of up to 50
                // characters, the same size used when creating keys and logging requests.
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@ApiKey_Text", DbType.AnsiString, 50, ParameterDirection.Input, ApiKey_Text)
                };

                // Returns the first row or the default, as with the id lookup.
                return this.EnumerateTable<Tables.ApiKeys>("ApiKeys_GetApiKeyByName", inParams).FirstOrDefault();
            }
            /// <summary>
            /// GetApiKeyByName partial-method declaration
            /// </summary>
            public async Task<Tables.ApiKeys> ApiKeys_GetApiKeyByNameAsync(string ApiKey_Text)
            {
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@ApiKey_Text", DbType.AnsiString, 50, ParameterDirection.Input, ApiKey_Text)
                };

                return (await this.ExecuteTableAsync<Tables.ApiKeys>("ApiKeys_GetApiKeyByName", inParams).ConfigureAwait(false)).FirstOrDefault();
            }

            /// <summary>
            /// GetApiKeys partial-method declaration
            /// </summary>
            public IEnumerable<Tables.ApiKeys> ApiKeys_GetApiKeys()
            {
                // The procedure takes no inputs, but the helpers still receive an empty array
                // rather than null.
                var inParams = new GenericDbParameter[]
                {
                };

                // Returns every API key row the procedure yields, as an IEnumerable.
                return this.EnumerateTable<Tables.ApiKeys>("ApiKeys_GetApiKeys", inParams);
            }
            /// <summary>
            /// GetApiKeys partial-method declaration
            /// </summary>
            public Task<IList<Tables.ApiKeys>> ApiKeys_GetApiKeysAsync()
            {
                var inParams = new GenericDbParameter[]
                {
                };

                // Returns the task unawaited; the caller receives an IList when it completes.
                return this.ExecuteTableAsync<Tables.ApiKeys>("ApiKeys_GetApiKeys", inParams);
            }

            /// <summary>
            /// LogRequest partial-method declaration
            /// </summary>
            public void ApiKeys_LogRequest(string ApiKey_Text, DateTime? Request_Date, string Request_Url, string Request_Method, string Request_Ip_Address, int? Response_StatusCode, byte[] Request_Body, byte[] Response_Body)
            {
                // Eight inputs and no outputs. The sizes bound what each field carries: method
                // text 5 characters, IP address 20, key text 50. The URL and both bodies use -1
                // for unbounded length. The bodies are raw bytes bound as DbType.Binary, and the
                // date is a nullable DateTime.
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@ApiKey_Text", DbType.AnsiString, 50, ParameterDirection.Input, ApiKey_Text),
                    new GenericDbParameter("@Request_Date", DbType.DateTime, 0, ParameterDirection.Input, Request_Date),
                    new GenericDbParameter("@Request_Url", DbType.AnsiString, -1, ParameterDirection.Input, Request_Url),
                    new GenericDbParameter("@Request_Method", DbType.AnsiString, 5, ParameterDirection.Input, Request_Method),
                    new GenericDbParameter("@Request_Ip_Address", DbType.AnsiString, 20, ParameterDirection.Input, Request_Ip_Address),
                    new GenericDbParameter("@Response_StatusCode", DbType.Int32, 0, ParameterDirection.Input, Response_StatusCode),
                    new GenericDbParameter("@Request_Body", DbType.Binary, -1, ParameterDirection.Input, Request_Body),
                    new GenericDbParameter("@Response_Body", DbType.Binary, -1, ParameterDirection.Input, Response_Body)
                };

                // Nothing is read back after the call.
                this.ExecuteNonQuery("ApiKeys_LogRequest", inParams);
            }

            /// <summary>
            /// LogRequest partial-method declaration
            /// </summary>
            public async Task ApiKeys_LogRequestAsync(string ApiKey_Text, DateTime? Request_Date, string Request_Url, string Request_Method, string Request_Ip_Address, int? Response_StatusCode, byte[] Request_Body, byte[] Response_Body)
            {
                // Must stay identical to the synchronous array so that both paths send the same
                // fields with the same sizes.
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@ApiKey_Text", DbType.AnsiString, 50, ParameterDirection.Input, ApiKey_Text),
                    new GenericDbParameter("@Request_Date", DbType.DateTime, 0, ParameterDirection.Input, Request_Date),
                    new GenericDbParameter("@Request_Url", DbType.AnsiString, -1, ParameterDirection.Input, Request_Url),
                    new GenericDbParameter("@Request_Method", DbType.AnsiString, 5, ParameterDirection.Input, Request_Method),
                    new GenericDbParameter("@Request_Ip_Address", DbType.AnsiString, 20, ParameterDirection.Input, Request_Ip_Address),
                    new GenericDbParameter("@Response_StatusCode", DbType.Int32, 0, ParameterDirection.Input, Response_StatusCode),
                    new GenericDbParameter("@Request_Body", DbType.Binary, -1, ParameterDirection.Input, Request_Body),
                    new GenericDbParameter("@Response_Body", DbType.Binary, -1, ParameterDirection.Input, Response_Body)
                };

                // Awaited with ConfigureAwait(false), so the continuation does not return to the
                // caller's context.
                await this.ExecuteNonQueryAsync("ApiKeys_LogRequest", inParams).ConfigureAwait(false);
            }
        }
    }
}
