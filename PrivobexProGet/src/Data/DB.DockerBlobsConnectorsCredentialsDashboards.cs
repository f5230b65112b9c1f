/*
 * Adds typed wrappers for connector, credential, dashboard and Docker blob stored procedures to
 * DB.Context. This part also declares the class's base type, ProGetDatabaseContext, which provides
 * the execution helpers the wrappers call. Each wrapper builds a GenericDbParameter array with
 * fully qualified type names and hands it, with the procedure name, to ExecuteNonQuery,
 * EnumerateTable, ExecuteTableAsync, ExecuteScalarAsync, or Execute/ExecuteAsync for procedures
 * returning several result sets. The multi-result readers walk the sets in a fixed order, filling
 * one Outputs object per call. Async wrappers that only forward a helper's task return it
 * directly; those that post-process rows await first.
 */
using System.Linq;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        public sealed partial class Context : global::Privobex.ProGet.Data.ProGetDatabaseContext
        {
            /// <summary>
            /// Reads two result sets from one procedure call: first the slim cached-response rows,
            /// then the connector rows, in the order the procedure emits them. Connector_Id
            /// defaults to null and is still bound, carrying null, when omitted.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::Privobex.ProGet.Data.DB.Outputs.Connectors_GetCachedResponses> Connectors_GetCachedResponsesAsync(global::System.Nullable<int> Connector_Id = (global::System.Nullable<int>)null)
            {
                // One Int32 input and no outputs, so nothing is read back from this array.
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Connector_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Connector_Id) };
                // The result object is created before execution and filled set by set inside the
                // using block.
                global::Privobex.ProGet.Data.DB.Outputs.Connectors_GetCachedResponses result = new global::Privobex.ProGet.Data.DB.Outputs.Connectors_GetCachedResponses();
                // The using block disposes q once both sets are read, including when a read throws
                // partway.
                using (var q = await this.ExecuteAsync("Connectors_GetCachedResponses", parameters).ConfigureAwait(false))
                {
                    // Reads every row of the current, first set into ConnectorResponses_Slim. This
                    // must happen before NextResultAsync, which moves the reader to the next set.
                    result.ConnectorResponses_Slim = await global::Privobex.Data.StrongDataReader.ReadAllAsync<global::Privobex.ProGet.Data.Tables.ConnectorResponses_Slim>(q).ConfigureAwait(false);
                    // Advances to the second result set. Without this call, the next read would
                    // still be positioned on the first set.
                    await q.Reader.NextResultAsync().ConfigureAwait(false);
                    // The Connectors rows come from the second set.
                    result.Connectors = await global::Privobex.Data.StrongDataReader.ReadAllAsync<global::Privobex.ProGet.Data.Tables.Connectors>(q).ConfigureAwait(false);
                    // A final advance past the last set before disposal; its boolean result is not
                    // used.
                    await q.Reader.NextResultAsync().ConfigureAwait(false);
                }
                // Returns the object with both lists assigned.
                return result;
            }

            /// <summary>
            /// Fetches one connector by id. It returns the first mapped row, or the default of
            /// Tables.Connectors when none comes back.
            /// </summary>
            public global::Privobex.ProGet.Data.Tables.Connectors Connectors_GetConnector(global::System.Nullable<int> Connector_Id)
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Connector_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Connector_Id) };
                // FirstOrDefault discards any rows after the first.
                return this.EnumerateTable<global::Privobex.ProGet.Data.Tables.Connectors>("Connectors_GetConnector", parameters).FirstOrDefault();
            }

            /// <summary>
            /// Async form of the single-connector lookup, with the same first-row-or-default
            /// result.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::Privobex.ProGet.Data.Tables.Connectors> Connectors_GetConnectorAsync(global::System.Nullable<int> Connector_Id)
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Connector_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Connector_Id) };
                // Awaits the full list, then takes its first element.
                return (await this.ExecuteTableAsync<global::Privobex.ProGet.Data.Tables.Connectors>("Connectors_GetConnector", parameters).ConfigureAwait(false)).FirstOrDefault();
            }

            public global::System.Collections.Generic.IEnumerable<global::Privobex.ProGet.Data.Tables.Connectors> Connectors_GetConnectors(global::System.Nullable<int> Feed_Id = (global::System.Nullable<int>)null)
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Feed_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Feed_Id) };
                // Returns EnumerateTable's sequence as is.
                return this.EnumerateTable<global::Privobex.ProGet.Data.Tables.Connectors>("Connectors_GetConnectors", parameters);
            }

            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Privobex.ProGet.Data.Tables.Connectors>> Connectors_GetConnectorsAsync(global::System.Nullable<int> Feed_Id = (global::System.Nullable<int>)null)
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Feed_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Feed_Id) };
                // Returns ExecuteTableAsync's task without awaiting; the caller receives an IList
                // when it completes.
                return this.ExecuteTableAsync<global::Privobex.ProGet.Data.Tables.Connectors>("Connectors_GetConnectors", parameters);
            }

            /// <summary>
            /// Sends a connector's status code, package count and last-test date to
            /// Connectors_SetStatus.
            /// </summary>
            public void Connectors_SetStatus(
                global::System.Nullable<int> Connector_Id,
                global::System.String Status_Code,
                global::System.Nullable<long> Package_Count,
                global::System.Nullable<global::System.DateTime> LastTest_Date
            )
            {
                // Status_Code is bound as a one-character fixed-length non-Unicode string. Callers
                // pass the code text directly rather than an enum. Package_Count goes as Int64,
                // and LastTest_Date as DateTime.
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Connector_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Connector_Id), new global::Privobex.Data.GenericDbParameter("@Status_Code", global::System.Data.DbType.AnsiStringFixedLength, 1, global::System.Data.ParameterDirection.Input, Status_Code), new global::Privobex.Data.GenericDbParameter("@Package_Count", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, Package_Count), new global::Privobex.Data.GenericDbParameter("@LastTest_Date", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, LastTest_Date) };
                // Nothing is read back after the call.
                this.ExecuteNonQuery("Connectors_SetStatus", parameters);
            }

            /// <summary>
            /// Same parameters as Connectors_SetStatus, for async callers.
            /// </summary>
            public global::System.Threading.Tasks.Task Connectors_SetStatusAsync(
                global::System.Nullable<int> Connector_Id,
                global::System.String Status_Code,
                global::System.Nullable<long> Package_Count,
                global::System.Nullable<global::System.DateTime> LastTest_Date
            )
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Connector_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Connector_Id), new global::Privobex.Data.GenericDbParameter("@Status_Code", global::System.Data.DbType.AnsiStringFixedLength, 1, global::System.Data.ParameterDirection.Input, Status_Code), new global::Privobex.Data.GenericDbParameter("@Package_Count", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, Package_Count), new global::Privobex.Data.GenericDbParameter("@LastTest_Date", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, LastTest_Date) };
                // Returns the task directly instead of awaiting it, so this method needs no async
                // state machine.
                return this.ExecuteNonQueryAsync("Connectors_SetStatus", parameters);
            }

            /// <summary>
            /// Sends a connector id and an index-updated date to Connectors_SetUpdated.
            /// </summary>
            public void Connectors_SetUpdated(
                global::System.Nullable<int> Connector_Id,
                global::System.Nullable<global::System.DateTime> IndexUpdated_Date
            )
            {
                // Two inputs: the connector id as Int32 and the date as DateTime, both nullable.
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Connector_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Connector_Id), new global::Privobex.Data.GenericDbParameter("@IndexUpdated_Date", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, IndexUpdated_Date) };
                this.ExecuteNonQuery("Connectors_SetUpdated", parameters);
            }

            public global::System.Threading.Tasks.Task Connectors_SetUpdatedAsync(
                global::System.Nullable<int> Connector_Id,
                global::System.Nullable<global::System.DateTime> IndexUpdated_Date
            )
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Connector_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Connector_Id), new global::Privobex.Data.GenericDbParameter("@IndexUpdated_Date", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, IndexUpdated_Date) };
                // Forwards ExecuteNonQueryAsync's task without awaiting it.
                return this.ExecuteNonQueryAsync("Connectors_SetUpdated", parameters);
            }

            /// <summary>
            /// Stores one response's content for a connector, keyed by a request hash. The URL is
            /// taken as a byte array, not a string, so callers must encode the URL text before
            /// calling.
            /// </summary>
            public void Connectors_UpdateCachedResponse(
                global::System.Nullable<int> Connector_Id,
                global::System.Byte[] Request_Hash,
                global::System.Byte[] Request_Url,
                global::System.String Content_Type,
                global::System.Nullable<int> Content_Length,
                global::System.Byte[] Content_Bytes
            )
            {
                // Request_Hash is binary of 32 bytes and Request_Url binary of up to 2000 bytes.
                // Content_Type allows 50 non-Unicode characters. Content_Bytes uses size -1 for
                // unbounded binary. Content_Length is a separate Int32 sent independently of the
                // byte array, so callers keep the two consistent.
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Connector_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Connector_Id), new global::Privobex.Data.GenericDbParameter("@Request_Hash", global::System.Data.DbType.Binary, 32, global::System.Data.ParameterDirection.Input, Request_Hash), new global::Privobex.Data.GenericDbParameter("@Request_Url", global::System.Data.DbType.Binary, 2000, global::System.Data.ParameterDirection.Input, Request_Url), new global::Privobex.Data.GenericDbParameter("@Content_Type", global::System.Data.DbType.AnsiString, 50, global::System.Data.ParameterDirection.Input, Content_Type), new global::Privobex.Data.GenericDbParameter("@Content_Length", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Content_Length), new global::Privobex.Data.GenericDbParameter("@Content_Bytes", global::System.Data.DbType.Binary, -1, global::System.Data.ParameterDirection.Input, Content_Bytes) };
                // Nothing is read back after the call.
                this.ExecuteNonQuery("Connectors_UpdateCachedResponse", parameters);
            }

            /// <summary>
            /// Async counterpart with an identical parameter list.
            /// </summary>
            public global::System.Threading.Tasks.Task Connectors_UpdateCachedResponseAsync(
                global::System.Nullable<int> Connector_Id,
                global::System.Byte[] Request_Hash,
                global::System.Byte[] Request_Url,
                global::System.String Content_Type,
                global::System.Nullable<int> Content_Length,
                global::System.Byte[] Content_Bytes
            )
            {
                // Must match the synchronous array field for field, so both paths store the same
                // columns.
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Connector_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Connector_Id), new global::Privobex.Data.GenericDbParameter("@Request_Hash", global::System.Data.DbType.Binary, 32, global::System.Data.ParameterDirection.Input, Request_Hash), new global::Privobex.Data.GenericDbParameter("@Request_Url", global::System.Data.DbType.Binary, 2000, global::System.Data.ParameterDirection.Input, Request_Url), new global::Privobex.Data.GenericDbParameter("@Content_Type", global::System.Data.DbType.AnsiString, 50, global::System.Data.ParameterDirection.Input, Content_Type), new global::Privobex.Data.GenericDbParameter("@Content_Length", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Content_Length), new global::Privobex.Data.GenericDbParameter("@Content_Bytes", global::System.Data.DbType.Binary, -1, global::System.Data.ParameterDirection.Input, Content_Bytes) };
                // Returns the task unawaited.
                return this.ExecuteNonQueryAsync("Connectors_UpdateCachedResponse", parameters);
            }

            /// <summary>
            /// Creates or updates a credential and returns the id the procedure leaves in its
            /// InputOutput parameter. Credential_Id defaults to null. It sits at index 4 of the
            /// array, which the return statement reads.
            /// </summary>
            public global::System.Nullable<int> Credentials_CreateOrUpdateCredential(
                global::System.String Credential_Name,
                global::System.String CredentialType_Name,
                global::System.String Configuration_Xml,
                global::System.Nullable<global::Privobex.Data.YNIndicator> AllowFunctionAccess_Indicator,
                global::System.Nullable<int> Credential_Id = (global::System.Nullable<int>)null
            )
            {
                // AllowFunctionAccess_Indicator becomes its enum name text through
                // GetValueOrDefault().ToString() when it has a value, otherwise null.
                // Configuration_Xml is bound as DbType.Xml with size 0. Credential_Name is Unicode
                // and CredentialType_Name non-Unicode, each up to 50 characters.
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Credential_Name", global::System.Data.DbType.String, 50, global::System.Data.ParameterDirection.Input, Credential_Name), new global::Privobex.Data.GenericDbParameter("@CredentialType_Name", global::System.Data.DbType.AnsiString, 50, global::System.Data.ParameterDirection.Input, CredentialType_Name), new global::Privobex.Data.GenericDbParameter("@Configuration_Xml", global::System.Data.DbType.Xml, 0, global::System.Data.ParameterDirection.Input, Configuration_Xml), new global::Privobex.Data.GenericDbParameter("@AllowFunctionAccess_Indicator", global::System.Data.DbType.AnsiStringFixedLength, 1, global::System.Data.ParameterDirection.Input, AllowFunctionAccess_Indicator.HasValue ? AllowFunctionAccess_Indicator.GetValueOrDefault().ToString() : null), new global::Privobex.Data.GenericDbParameter("@Credential_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.InputOutput, Credential_Id) };
                // After this call, the procedure's value for @Credential_Id is read from
                // parameters[4].
                this.ExecuteNonQuery("Credentials_CreateOrUpdateCredential", parameters);
                // DBNull yields null; any other value is cast to int?. For example, calling with
                // Credential_Id null when the procedure writes 15 returns 15.
                return global::System.Convert.IsDBNull(parameters[4].Value) ? (global::System.Nullable<int>)null : (global::System.Nullable<int>)parameters[4].Value;
            }

            /// <summary>
            /// Async form; the id comes back through ExecuteScalarAsync instead of a read after
            /// execution.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Nullable<int>> Credentials_CreateOrUpdateCredentialAsync(
                global::System.String Credential_Name,
                global::System.String CredentialType_Name,
                global::System.String Configuration_Xml,
                global::System.Nullable<global::Privobex.Data.YNIndicator> AllowFunctionAccess_Indicator,
                global::System.Nullable<int> Credential_Id = (global::System.Nullable<int>)null
            )
            {
                // Same five-entry layout, with @Credential_Id again at index 4.
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Credential_Name", global::System.Data.DbType.String, 50, global::System.Data.ParameterDirection.Input, Credential_Name), new global::Privobex.Data.GenericDbParameter("@CredentialType_Name", global::System.Data.DbType.AnsiString, 50, global::System.Data.ParameterDirection.Input, CredentialType_Name), new global::Privobex.Data.GenericDbParameter("@Configuration_Xml", global::System.Data.DbType.Xml, 0, global::System.Data.ParameterDirection.Input, Configuration_Xml), new global::Privobex.Data.GenericDbParameter("@AllowFunctionAccess_Indicator", global::System.Data.DbType.AnsiStringFixedLength, 1, global::System.Data.ParameterDirection.Input, AllowFunctionAccess_Indicator.HasValue ? AllowFunctionAccess_Indicator.GetValueOrDefault().ToString() : null), new global::Privobex.Data.GenericDbParameter("@Credential_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.InputOutput, Credential_Id) };
                // The 4 is the array index of @Credential_Id, the same slot the synchronous
                // overload reads.
                return this.ExecuteScalarAsync<global::System.Nullable<int>>("Credentials_CreateOrUpdateCredential", parameters, 4);
            }

            /// <summary>
            /// Runs the delete procedure through EnumerateTable, so the procedure's result rows are
            /// mapped. The first row is returned, or the default of Tables.Credentials when none
            /// comes back.
            /// </summary>
            public global::Privobex.ProGet.Data.Tables.Credentials Credentials_DeleteCredential(global::System.Nullable<int> Credential_Id)
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Credential_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Credential_Id) };
                // FirstOrDefault keeps only the first row of whatever the procedure returns.
                return this.EnumerateTable<global::Privobex.ProGet.Data.Tables.Credentials>("Credentials_DeleteCredential", parameters).FirstOrDefault();
            }

            /// <summary>
            /// Async form of the delete, returning the same first row or default.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::Privobex.ProGet.Data.Tables.Credentials> Credentials_DeleteCredentialAsync(global::System.Nullable<int> Credential_Id)
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Credential_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Credential_Id) };
                // Awaits the full list before taking its first element.
                return (await this.ExecuteTableAsync<global::Privobex.ProGet.Data.Tables.Credentials>("Credentials_DeleteCredential", parameters).ConfigureAwait(false)).FirstOrDefault();
            }

            /// <summary>
            /// Fetches one credential by id, returning the first row or the default.
            /// </summary>
            public global::Privobex.ProGet.Data.Tables.Credentials Credentials_GetCredential(global::System.Nullable<int> Credential_Id)
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Credential_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Credential_Id) };
                return this.EnumerateTable<global::Privobex.ProGet.Data.Tables.Credentials>("Credentials_GetCredential", parameters).FirstOrDefault();
            }

            /// <summary>
            /// Async form of the id lookup.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::Privobex.ProGet.Data.Tables.Credentials> Credentials_GetCredentialAsync(global::System.Nullable<int> Credential_Id)
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Credential_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Credential_Id) };
                // Awaits the list, then takes its first element.
                return (await this.ExecuteTableAsync<global::Privobex.ProGet.Data.Tables.Credentials>("Credentials_GetCredential", parameters).ConfigureAwait(false)).FirstOrDefault();
            }

            /// <summary>
            /// Looks up a credential by type name and credential name, sent in that parameter
            /// order.
            /// </summary>
            public global::Privobex.ProGet.Data.Tables.Credentials Credentials_GetCredentialByName(
                global::System.String CredentialType_Name,
                global::System.String Credential_Name
            )
            {
                // Both names are bound as Unicode strings of up to 50 characters.
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@CredentialType_Name", global::System.Data.DbType.String, 50, global::System.Data.ParameterDirection.Input, CredentialType_Name), new global::Privobex.Data.GenericDbParameter("@Credential_Name", global::System.Data.DbType.String, 50, global::System.Data.ParameterDirection.Input, Credential_Name) };
                // Returns the first match, or the default when no row matches.
                return this.EnumerateTable<global::Privobex.ProGet.Data.Tables.Credentials>("Credentials_GetCredentialByName", parameters).FirstOrDefault();
            }

            public async global::System.Threading.Tasks.Task<global::Privobex.ProGet.Data.Tables.Credentials> Credentials_GetCredentialByNameAsync(
                global::System.String CredentialType_Name,
                global::System.String Credential_Name
            )
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@CredentialType_Name", global::System.Data.DbType.String, 50, global::System.Data.ParameterDirection.Input, CredentialType_Name), new global::Privobex.Data.GenericDbParameter("@Credential_Name", global::System.Data.DbType.String, 50, global::System.Data.ParameterDirection.Input, Credential_Name) };
                // Awaits the whole list before picking the first row.
                return (await this.ExecuteTableAsync<global::Privobex.ProGet.Data.Tables.Credentials>("Credentials_GetCredentialByName", parameters).ConfigureAwait(false)).FirstOrDefault();
            }

            /// <summary>
            /// Lists credentials with no filter.
            /// </summary>
            public global::System.Collections.Generic.IEnumerable<global::Privobex.ProGet.Data.Tables.Credentials> Credentials_GetCredentials()
            {
                // The procedure takes no inputs, so an empty array is passed.
                global::Privobex.Data.GenericDbParameter[] parameters = {  };
                // Returns the rows as an IEnumerable.
                return this.EnumerateTable<global::Privobex.ProGet.Data.Tables.Credentials>("Credentials_GetCredentials", parameters);
            }

            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Privobex.ProGet.Data.Tables.Credentials>> Credentials_GetCredentialsAsync()
            {
                global::Privobex.Data.GenericDbParameter[] parameters = {  };
                // Returns the IList task without awaiting it.
                return this.ExecuteTableAsync<global::Privobex.ProGet.Data.Tables.Credentials>("Credentials_GetCredentials", parameters);
            }

            /// <summary>
            /// Fetches two result sets in one call: the latest dashboard packages first, then
            /// dashboard feeds. Packages_Count is forwarded as an Int32, and
            /// IncludeInactive_Indicator defaults to null.
            /// </summary>
            public global::Privobex.ProGet.Data.DB.Outputs.Dashboards_GetDashboardInfo Dashboards_GetDashboardInfo(
                global::System.Nullable<int> Packages_Count,
                global::System.Nullable<global::Privobex.Data.YNIndicator> IncludeInactive_Indicator = (global::System.Nullable<global::Privobex.Data.YNIndicator>)null
            )
            {
                // The indicator is converted to its enum name text only when it has a value,
                // otherwise it is sent as null.
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Packages_Count", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Packages_Count), new global::Privobex.Data.GenericDbParameter("@IncludeInactive_Indicator", global::System.Data.DbType.AnsiStringFixedLength, 1, global::System.Data.ParameterDirection.Input, IncludeInactive_Indicator.HasValue ? IncludeInactive_Indicator.GetValueOrDefault().ToString() : null) };
                // The Outputs object is created up front and filled inside the using block.
                global::Privobex.ProGet.Data.DB.Outputs.Dashboards_GetDashboardInfo result = new global::Privobex.ProGet.Data.DB.Outputs.Dashboards_GetDashboardInfo();
                // Synchronous execution. The using block disposes q after both sets are read, or
                // when a read throws.
                using (var q = this.Execute("Dashboards_GetDashboardInfo", parameters))
                {
                    // ToList materializes the first set's rows before NextResult moves the reader
                    // on.
                    result.DashboardPackages_Latest = global::Privobex.Data.StrongDataReader.Read<global::Privobex.ProGet.Data.Tables.DashboardPackages_Latest>(q).ToList();
                    // Moves to the second result set; the feed rows are read only after this.
                    q.Reader.NextResult();
                    // The feed rows come from the second set and are also copied into a list.
                    result.DashboardFeeds = global::Privobex.Data.StrongDataReader.Read<global::Privobex.ProGet.Data.Tables.DashboardFeeds>(q).ToList();
                    // A final advance past the last set before disposal; its return value is not
                    // used.
                    q.Reader.NextResult();
                }
                // Returns the filled Outputs object.
                return result;
            }

            /// <summary>
            /// Async form that reads the same two sets in the same order.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::Privobex.ProGet.Data.DB.Outputs.Dashboards_GetDashboardInfo> Dashboards_GetDashboardInfoAsync(
                global::System.Nullable<int> Packages_Count,
                global::System.Nullable<global::Privobex.Data.YNIndicator> IncludeInactive_Indicator = (global::System.Nullable<global::Privobex.Data.YNIndicator>)null
            )
            {
                // Same two parameters and the same indicator conversion as the synchronous
                // overload.
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Packages_Count", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Packages_Count), new global::Privobex.Data.GenericDbParameter("@IncludeInactive_Indicator", global::System.Data.DbType.AnsiStringFixedLength, 1, global::System.Data.ParameterDirection.Input, IncludeInactive_Indicator.HasValue ? IncludeInactive_Indicator.GetValueOrDefault().ToString() : null) };
                global::Privobex.ProGet.Data.DB.Outputs.Dashboards_GetDashboardInfo result = new global::Privobex.ProGet.Data.DB.Outputs.Dashboards_GetDashboardInfo();
                // Awaits execution, then disposes q when the block ends.
                using (var q = await this.ExecuteAsync("Dashboards_GetDashboardInfo", parameters).ConfigureAwait(false))
                {
                    // Copies the first set's rows into a List with ToList before the reader
                    // advances.
                    result.DashboardPackages_Latest = (await global::Privobex.Data.StrongDataReader.ReadAllAsync<global::Privobex.ProGet.Data.Tables.DashboardPackages_Latest>(q).ConfigureAwait(false)).ToList();
                    // Advances to the second set; the order must match the procedure's output.
                    await q.Reader.NextResultAsync().ConfigureAwait(false);
                    // Reads the feed rows from the second set, again copied with ToList.
                    result.DashboardFeeds = (await global::Privobex.Data.StrongDataReader.ReadAllAsync<global::Privobex.ProGet.Data.Tables.DashboardFeeds>(q).ConfigureAwait(false)).ToList();
                    // A final advance past the last set; the result is ignored.
                    await q.Reader.NextResultAsync().ConfigureAwait(false);
                }
                return result;
            }

            /// <summary>
            /// Returns vulnerability-assessment summary rows for one feed id.
            /// </summary>
            public global::System.Collections.Generic.IEnumerable<global::Privobex.ProGet.Data.Tables.DashboardFeeds_VulnerabilityAssessments> Dashboards_GetFeedVulnerabilityAssessments(global::System.Nullable<int> Feed_Id)
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Feed_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Feed_Id) };
                return this.EnumerateTable<global::Privobex.ProGet.Data.Tables.DashboardFeeds_VulnerabilityAssessments>("Dashboards_GetFeedVulnerabilityAssessments", parameters);
            }

            /// <summary>
            /// Returns the list task without awaiting it.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Privobex.ProGet.Data.Tables.DashboardFeeds_VulnerabilityAssessments>> Dashboards_GetFeedVulnerabilityAssessmentsAsync(global::System.Nullable<int> Feed_Id)
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Feed_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Feed_Id) };
                return this.ExecuteTableAsync<global::Privobex.ProGet.Data.Tables.DashboardFeeds_VulnerabilityAssessments>("Dashboards_GetFeedVulnerabilityAssessments", parameters);
            }

            /// <summary>
            /// Returns the largest-package rows for one feed id, as an IEnumerable.
            /// </summary>
            public global::System.Collections.Generic.IEnumerable<global::Privobex.ProGet.Data.Tables.DashboardPackages_Largest> Dashboards_GetLargestPackages(global::System.Nullable<int> Feed_Id)
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Feed_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Feed_Id) };
                return this.EnumerateTable<global::Privobex.ProGet.Data.Tables.DashboardPackages_Largest>("Dashboards_GetLargestPackages", parameters);
            }

            /// <summary>
            /// Async form, returning the IList task directly.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Privobex.ProGet.Data.Tables.DashboardPackages_Largest>> Dashboards_GetLargestPackagesAsync(global::System.Nullable<int> Feed_Id)
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Feed_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Feed_Id) };
                return this.ExecuteTableAsync<global::Privobex.ProGet.Data.Tables.DashboardPackages_Largest>("Dashboards_GetLargestPackages", parameters);
            }

            /// <summary>
            /// Calls DockerBlobs_CompleteUpload with a feed id and an upload id string of up to 50
            /// non-Unicode characters.
            /// </summary>
            public void DockerBlobs_CompleteUpload(
                global::System.Nullable<int> Feed_Id,
                global::System.String Upload_Id
            )
            {
                // Two inputs and no outputs.
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Feed_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Feed_Id), new global::Privobex.Data.GenericDbParameter("@Upload_Id", global::System.Data.DbType.AnsiString, 50, global::System.Data.ParameterDirection.Input, Upload_Id) };
                this.ExecuteNonQuery("DockerBlobs_CompleteUpload", parameters);
            }

            public global::System.Threading.Tasks.Task DockerBlobs_CompleteUploadAsync(
                global::System.Nullable<int> Feed_Id,
                global::System.String Upload_Id
            )
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Feed_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Feed_Id), new global::Privobex.Data.GenericDbParameter("@Upload_Id", global::System.Data.DbType.AnsiString, 50, global::System.Data.ParameterDirection.Input, Upload_Id) };
                // Returns the task unawaited.
                return this.ExecuteNonQueryAsync("DockerBlobs_CompleteUpload", parameters);
            }

            /// <summary>
            /// Sends a blob digest and size for a feed. The digest allows 128 non-Unicode
            /// characters, and the size goes as Int64.
            /// </summary>
            public void DockerBlobs_CreateOrUpdateBlob(
                global::System.Nullable<int> Feed_Id,
                global::System.String Blob_Digest,
                global::System.Nullable<long> Blob_Size
            )
            {
                // Nothing is read back, so the caller gets no indication here of whether a row was
                // created or updated.
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Feed_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Feed_Id), new global::Privobex.Data.GenericDbParameter("@Blob_Digest", global::System.Data.DbType.AnsiString, 128, global::System.Data.ParameterDirection.Input, Blob_Digest), new global::Privobex.Data.GenericDbParameter("@Blob_Size", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, Blob_Size) };
                this.ExecuteNonQuery("DockerBlobs_CreateOrUpdateBlob", parameters);
            }

            public global::System.Threading.Tasks.Task DockerBlobs_CreateOrUpdateBlobAsync(
                global::System.Nullable<int> Feed_Id,
                global::System.String Blob_Digest,
                global::System.Nullable<long> Blob_Size
            )
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Feed_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Feed_Id), new global::Privobex.Data.GenericDbParameter("@Blob_Digest", global::System.Data.DbType.AnsiString, 128, global::System.Data.ParameterDirection.Input, Blob_Digest), new global::Privobex.Data.GenericDbParameter("@Blob_Size", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, Blob_Size) };
                // Returns the task unawaited.
                return this.ExecuteNonQueryAsync("DockerBlobs_CreateOrUpdateBlob", parameters);
            }

            /// <summary>
            /// Deletes by feed id and blob digest together; the digest uses the same 128-character
            /// size as creation.
            /// </summary>
            public void DockerBlobs_DeleteBlob(
                global::System.Nullable<int> Feed_Id,
                global::System.String Blob_Digest
            )
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Feed_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Feed_Id), new global::Privobex.Data.GenericDbParameter("@Blob_Digest", global::System.Data.DbType.AnsiString, 128, global::System.Data.ParameterDirection.Input, Blob_Digest) };
                this.ExecuteNonQuery("DockerBlobs_DeleteBlob", parameters);
            }

            public global::System.Threading.Tasks.Task DockerBlobs_DeleteBlobAsync(
                global::System.Nullable<int> Feed_Id,
                global::System.String Blob_Digest
            )
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Feed_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Feed_Id), new global::Privobex.Data.GenericDbParameter("@Blob_Digest", global::System.Data.DbType.AnsiString, 128, global::System.Data.ParameterDirection.Input, Blob_Digest) };
                // Returns the task unawaited.
                return this.ExecuteNonQueryAsync("DockerBlobs_DeleteBlob", parameters);
            }

            /// <summary>
            /// Lists the blob rows for one feed id.
            /// </summary>
            public global::System.Collections.Generic.IEnumerable<global::Privobex.ProGet.Data.Tables.DockerBlobs> DockerBlobs_GetBlobs(global::System.Nullable<int> Feed_Id)
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Feed_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Feed_Id) };
                return this.EnumerateTable<global::Privobex.ProGet.Data.Tables.DockerBlobs>("DockerBlobs_GetBlobs", parameters);
            }

            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Privobex.ProGet.Data.Tables.DockerBlobs>> DockerBlobs_GetBlobsAsync(global::System.Nullable<int> Feed_Id)
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Feed_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Feed_Id) };
                // Returns the IList task without awaiting it.
                return this.ExecuteTableAsync<global::Privobex.ProGet.Data.Tables.DockerBlobs>("DockerBlobs_GetBlobs", parameters);
            }

            public global::System.Collections.Generic.IEnumerable<global::Privobex.ProGet.Data.Tables.DockerBlobUploads> DockerBlobs_GetUploads(
                global::System.Nullable<int> Feed_Id = (global::System.Nullable<int>)null,
                global::System.String Upload_Id = (global::System.String)null
            )
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Feed_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Feed_Id), new global::Privobex.Data.GenericDbParameter("@Upload_Id", global::System.Data.DbType.AnsiString, 50, global::System.Data.ParameterDirection.Input, Upload_Id) };
                // Returns the upload rows as an IEnumerable.
                return this.EnumerateTable<global::Privobex.ProGet.Data.Tables.DockerBlobUploads>("DockerBlobs_GetUploads", parameters);
            }

            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Privobex.ProGet.Data.Tables.DockerBlobUploads>> DockerBlobs_GetUploadsAsync(
                global::System.Nullable<int> Feed_Id = (global::System.Nullable<int>)null,
                global::System.String Upload_Id = (global::System.String)null
            )
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Feed_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Feed_Id), new global::Privobex.Data.GenericDbParameter("@Upload_Id", global::System.Data.DbType.AnsiString, 50, global::System.Data.ParameterDirection.Input, Upload_Id) };
                // Same two optional filters, with the list task returned unawaited.
                return this.ExecuteTableAsync<global::Privobex.ProGet.Data.Tables.DockerBlobUploads>("DockerBlobs_GetUploads", parameters);
            }

            /// <summary>
            /// Reports a received byte count for an upload. It uses the same feed id and upload id
            /// pair as DockerBlobs_CompleteUpload, and the count goes as Int64.
            /// </summary>
            public void DockerBlobs_RecordChunkUpload(
                global::System.Nullable<int> Feed_Id,
                global::System.String Upload_Id,
                global::System.Nullable<long> BytesReceived_Count
            )
            {
                // Three inputs and no outputs.
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Feed_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Feed_Id), new global::Privobex.Data.GenericDbParameter("@Upload_Id", global::System.Data.DbType.AnsiString, 50, global::System.Data.ParameterDirection.Input, Upload_Id), new global::Privobex.Data.GenericDbParameter("@BytesReceived_Count", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, BytesReceived_Count) };
                this.ExecuteNonQuery("DockerBlobs_RecordChunkUpload", parameters);
            }

            public global::System.Threading.Tasks.Task DockerBlobs_RecordChunkUploadAsync(
                global::System.Nullable<int> Feed_Id,
                global::System.String Upload_Id,
                global::System.Nullable<long> BytesReceived_Count
            )
            {
                global::Privobex.Data.GenericDbParameter[] parameters = { new global::Privobex.Data.GenericDbParameter("@Feed_Id", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, Feed_Id), new global::Privobex.Data.GenericDbParameter("@Upload_Id", global::System.Data.DbType.AnsiString, 50, global::System.Data.ParameterDirection.Input, Upload_Id), new global::Privobex.Data.GenericDbParameter("@BytesReceived_Count", global::System.Data.DbType.Int64, 0, global::System.Data.ParameterDirection.Input, BytesReceived_Count) };
                // Returns the task unawaited.
                return this.ExecuteNonQueryAsync("DockerBlobs_RecordChunkUpload", parameters);
            }
        }
    }
}
