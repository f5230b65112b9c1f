/*
 * Wraps stored procedures for feed settings, indexing servers, license rules and licenses as
 * methods of the partial DB.Context, most in a blocking and a Task-returning form. Each method
 * builds a GenericDbParameter array whose names, DbTypes, sizes and directions match the
 * procedure's parameters. It then passes that array and the procedure name to an inherited helper:
 * ExecuteNonQuery, EnumerateTable, ExecuteTableAsync, ExecuteScalarAsync or Execute. Nullable
 * YNIndicator arguments are sent as null or as their ToString text. Results come back either from
 * InputOutput parameters read by array index or from result sets read in a fixed order, so both
 * the array layout and the read order are part of each method's contract.
 */
using System;
using Privobex.Data;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Tables=Privobex.ProGet.Data.Tables;
namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        public sealed partial class Context : ProGetDatabaseContext
        {

            /// <summary>
            /// Every optional argument defaults to null and is still added to the array, so the
            /// procedure always receives all twelve parameters; what a null does to the stored
            /// setting is up to the procedure. The sizes cap each value: Feed_Name 50,
            /// FeedType_Name 20, DropPath_Text and FeedPathOverride_Text 260, SyncToken_Bytes 200.
            /// The two YNIndicator arguments go through the null-or-ToString conversion into
            /// one-character fixed slots. AllowUnknownLicenses_Indicator2 is already a string and
            /// is passed through unchanged, so the caller must supply text that fits its
            /// one-character AnsiString slot.
            /// </summary>
            public System.Threading.Tasks.Task Feeds_SetFeedPropertyAsync( System.Nullable<int> Feed_Id, string Feed_Name = default(string), string Feed_Description = default(string), System.Nullable<Privobex.Data.YNIndicator> Active_Indicator = default(System.Nullable<Privobex.Data.YNIndicator>), System.Nullable<Privobex.Data.YNIndicator> Cache_Connectors_Indicator = default(System.Nullable<Privobex.Data.YNIndicator>), string FeedType_Name = default(string), string DropPath_Text = default(string), string FeedPathOverride_Text = default(string), string PackageStoreConfiguration_Xml = default(string), byte[] SyncToken_Bytes = default(byte[]), string SyncTarget_Url = default(string), string AllowUnknownLicenses_Indicator2 = default(string))
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name),
                    new GenericDbParameter("@Feed_Description", DbType.String, -1, ParameterDirection.Input, Feed_Description),
                    new GenericDbParameter("@Active_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Active_Indicator == null ? null : Active_Indicator.Value.ToString()),
                    new GenericDbParameter("@Cache_Connectors_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Cache_Connectors_Indicator == null ? null : Cache_Connectors_Indicator.Value.ToString()),
                    new GenericDbParameter("@FeedType_Name", DbType.AnsiString, 20, ParameterDirection.Input, FeedType_Name),
                    new GenericDbParameter("@DropPath_Text", DbType.String, 260, ParameterDirection.Input, DropPath_Text),
                    new GenericDbParameter("@FeedPathOverride_Text", DbType.String, 260, ParameterDirection.Input, FeedPathOverride_Text),
                    new GenericDbParameter("@PackageStoreConfiguration_Xml", DbType.String, -1, ParameterDirection.Input, PackageStoreConfiguration_Xml),
                    new GenericDbParameter("@SyncToken_Bytes", DbType.Binary, 200, ParameterDirection.Input, SyncToken_Bytes),
                    new GenericDbParameter("@SyncTarget_Url", DbType.AnsiString, 250, ParameterDirection.Input, SyncTarget_Url),
                    new GenericDbParameter("@AllowUnknownLicenses_Indicator2", DbType.AnsiString, 1, ParameterDirection.Input, AllowUnknownLicenses_Indicator2),
                };
                // Returns the helper's Task directly instead of awaiting it here, so completion
                // and any failure of the command are observed by whoever awaits the returned Task.
                return this.ExecuteNonQueryAsync("Feeds_SetFeedProperty", _args);
            }

            /// <summary>
            /// Sends Feed_Id and LastSync_Date as nullable values, so a null date still goes to the
            /// procedure as a parameter rather than being omitted. The Async twin below builds an
            /// identical two-parameter array and differs only in returning the helper's Task.
            /// </summary>
            public void Feeds_SetLastSyncDate( System.Nullable<int> Feed_Id, System.Nullable<System.DateTime> LastSync_Date)
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@LastSync_Date", DbType.DateTime, 0, ParameterDirection.Input, LastSync_Date),
                };
                this.ExecuteNonQuery("Feeds_SetLastSyncDate", _args);
            }
            public System.Threading.Tasks.Task Feeds_SetLastSyncDateAsync( System.Nullable<int> Feed_Id, System.Nullable<System.DateTime> LastSync_Date)
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@LastSync_Date", DbType.DateTime, 0, ParameterDirection.Input, LastSync_Date),
                };
                return this.ExecuteNonQueryAsync("Feeds_SetLastSyncDate", _args);
            }

            /// <summary>
            /// Sets NuGet-specific options for one feed. APIKey_Text is a Unicode String capped at
            /// 100 by its parameter size. The three indicators default to null and use the same
            /// null-or-ToString conversion as the feed-wide setter, landing in one-character
            /// AnsiStringFixedLength slots.
            /// </summary>
            public void Feeds_SetNuGetFeedProperty( System.Nullable<int> Feed_Id, string APIKey_Text = default(string), System.Nullable<Privobex.Data.YNIndicator> SymbolServerEnabled_Indicator = default(System.Nullable<Privobex.Data.YNIndicator>), System.Nullable<Privobex.Data.YNIndicator> StripSymbolFiles_Indicator = default(System.Nullable<Privobex.Data.YNIndicator>), System.Nullable<Privobex.Data.YNIndicator> Legacy_Indicator = default(System.Nullable<Privobex.Data.YNIndicator>))
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@APIKey_Text", DbType.String, 100, ParameterDirection.Input, APIKey_Text),
                    new GenericDbParameter("@SymbolServerEnabled_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, SymbolServerEnabled_Indicator == null ? null : SymbolServerEnabled_Indicator.Value.ToString()),
                    new GenericDbParameter("@StripSymbolFiles_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, StripSymbolFiles_Indicator == null ? null : StripSymbolFiles_Indicator.Value.ToString()),
                    new GenericDbParameter("@Legacy_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Legacy_Indicator == null ? null : Legacy_Indicator.Value.ToString()),
                };
                this.ExecuteNonQuery("Feeds_SetNuGetFeedProperty", _args);
            }
            /// <summary>
            /// Builds the same five parameters as the blocking version and returns the
            /// ExecuteNonQueryAsync Task without awaiting it.
            /// </summary>
            public System.Threading.Tasks.Task Feeds_SetNuGetFeedPropertyAsync( System.Nullable<int> Feed_Id, string APIKey_Text = default(string), System.Nullable<Privobex.Data.YNIndicator> SymbolServerEnabled_Indicator = default(System.Nullable<Privobex.Data.YNIndicator>), System.Nullable<Privobex.Data.YNIndicator> StripSymbolFiles_Indicator = default(System.Nullable<Privobex.Data.YNIndicator>), System.Nullable<Privobex.Data.YNIndicator> Legacy_Indicator = default(System.Nullable<Privobex.Data.YNIndicator>))
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@APIKey_Text", DbType.String, 100, ParameterDirection.Input, APIKey_Text),
                    new GenericDbParameter("@SymbolServerEnabled_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, SymbolServerEnabled_Indicator == null ? null : SymbolServerEnabled_Indicator.Value.ToString()),
                    new GenericDbParameter("@StripSymbolFiles_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, StripSymbolFiles_Indicator == null ? null : StripSymbolFiles_Indicator.Value.ToString()),
                    new GenericDbParameter("@Legacy_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Legacy_Indicator == null ? null : Legacy_Indicator.Value.ToString()),
                };
                return this.ExecuteNonQueryAsync("Feeds_SetNuGetFeedProperty", _args);
            }

            /// <summary>
            /// Unlike the feed property setters, none of these arguments has a default, so callers
            /// must pass every value, even if it is null. Sync_Url is an AnsiString of 250 while
            /// RemoteFeed_Name is a Unicode String of the same size. RemoteFeed_APIKey_Bytes is
            /// sent as Binary with size 250, so the key arrives as raw bytes rather than text.
            /// </summary>
            public void Feeds_UpdateSyncSettings( System.Nullable<int> Feed_Id, string Sync_Url, string RemoteFeed_Name, byte[] RemoteFeed_APIKey_Bytes, System.Nullable<int> Sync_Frequency_Minutes, System.Nullable<Privobex.Data.YNIndicator> Active_Indicator)
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Sync_Url", DbType.AnsiString, 250, ParameterDirection.Input, Sync_Url),
                    new GenericDbParameter("@RemoteFeed_Name", DbType.String, 250, ParameterDirection.Input, RemoteFeed_Name),
                    new GenericDbParameter("@RemoteFeed_APIKey_Bytes", DbType.Binary, 250, ParameterDirection.Input, RemoteFeed_APIKey_Bytes),
                    new GenericDbParameter("@Sync_Frequency_Minutes", DbType.Int32, 0, ParameterDirection.Input, Sync_Frequency_Minutes),
                    new GenericDbParameter("@Active_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Active_Indicator == null ? null : Active_Indicator.Value.ToString()),
                };
                this.ExecuteNonQuery("Feeds_UpdateSyncSettings", _args);
            }
            /// <summary>
            /// Same parameter array as Feeds_UpdateSyncSettings; keep the two lists in step when a
            /// parameter is added or resized.
            /// </summary>
            public System.Threading.Tasks.Task Feeds_UpdateSyncSettingsAsync( System.Nullable<int> Feed_Id, string Sync_Url, string RemoteFeed_Name, byte[] RemoteFeed_APIKey_Bytes, System.Nullable<int> Sync_Frequency_Minutes, System.Nullable<Privobex.Data.YNIndicator> Active_Indicator)
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Sync_Url", DbType.AnsiString, 250, ParameterDirection.Input, Sync_Url),
                    new GenericDbParameter("@RemoteFeed_Name", DbType.String, 250, ParameterDirection.Input, RemoteFeed_Name),
                    new GenericDbParameter("@RemoteFeed_APIKey_Bytes", DbType.Binary, 250, ParameterDirection.Input, RemoteFeed_APIKey_Bytes),
                    new GenericDbParameter("@Sync_Frequency_Minutes", DbType.Int32, 0, ParameterDirection.Input, Sync_Frequency_Minutes),
                    new GenericDbParameter("@Active_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Active_Indicator == null ? null : Active_Indicator.Value.ToString()),
                };
                return this.ExecuteNonQueryAsync("Feeds_UpdateSyncSettings", _args);
            }

            /// <summary>
            /// Identifies the server only by Server_Name, a Unicode String capped at 64, the same
            /// size IndexingServers_SetUpdated uses for the name.
            /// </summary>
            public void IndexingServers_DeleteServer( string Server_Name)
            {
                // Even a single-parameter call goes through an array, because every helper in this
                // class takes a GenericDbParameter array.
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@Server_Name", DbType.String, 64, ParameterDirection.Input, Server_Name),
                };
                this.ExecuteNonQuery("IndexingServers_DeleteServer", _args);
            }
            public System.Threading.Tasks.Task IndexingServers_DeleteServerAsync( string Server_Name)
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@Server_Name", DbType.String, 64, ParameterDirection.Input, Server_Name),
                };
                return this.ExecuteNonQueryAsync("IndexingServers_DeleteServer", _args);
            }

            /// <summary>
            /// The empty array is still passed because EnumerateTable takes one; the rows are
            /// mapped to Tables.IndexingServers by the helper.
            /// </summary>
            public System.Collections.Generic.IEnumerable<Tables.IndexingServers> IndexingServers_GetServers()
            {
                var _args = new GenericDbParameter[]{
                };
                return this.EnumerateTable<Tables.IndexingServers>("IndexingServers_GetServers", _args);
            }
            /// <summary>
            /// Unlike the blocking form, which returns an IEnumerable, this form yields an IList
            /// once the Task completes.
            /// </summary>
            public System.Threading.Tasks.Task<System.Collections.Generic.IList<Tables.IndexingServers>> IndexingServers_GetServersAsync()
            {
                var _args = new GenericDbParameter[]{
                };
                return this.ExecuteTableAsync<Tables.IndexingServers>("IndexingServers_GetServers", _args);
            }

            /// <summary>
            /// Primary_Indicator is InputOutput: the caller's value, or null, goes in, and the
            /// value the parameter holds after the procedure runs becomes the method's result.
            /// Server_Name and IPAddress_Text are required; IPAddress_Text is an AnsiString capped
            /// at 100.
            /// </summary>
            public System.Nullable<Privobex.Data.YNIndicator> IndexingServers_SetUpdated( string Server_Name, string IPAddress_Text, System.Nullable<Privobex.Data.YNIndicator> Primary_Indicator = default(System.Nullable<Privobex.Data.YNIndicator>))
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@Server_Name", DbType.String, 64, ParameterDirection.Input, Server_Name),
                    new GenericDbParameter("@IPAddress_Text", DbType.AnsiString, 100, ParameterDirection.Input, IPAddress_Text),
                    new GenericDbParameter("@Primary_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.InputOutput, Primary_Indicator == null ? null : Primary_Indicator.Value.ToString()),
                };
                this.ExecuteNonQuery("IndexingServers_SetUpdated", _args);
                // Index 2 is the position of @Primary_Indicator in _args; reordering the array
                // without updating this index would read a different parameter. A DBNull output
                // maps to a null result.
                if (Convert.IsDBNull(_args[2].Value)) return null;
                // Casts the object to string first, then applies YNIndicator's conversion from
                // string. A non-string output value would throw InvalidCastException at the first
                // cast.
                return (Privobex.Data.YNIndicator?)((string)_args[2].Value);
            }
            public System.Threading.Tasks.Task<System.Nullable<Privobex.Data.YNIndicator>> IndexingServers_SetUpdatedAsync( string Server_Name, string IPAddress_Text, System.Nullable<Privobex.Data.YNIndicator> Primary_Indicator = default(System.Nullable<Privobex.Data.YNIndicator>))
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@Server_Name", DbType.String, 64, ParameterDirection.Input, Server_Name),
                    new GenericDbParameter("@IPAddress_Text", DbType.AnsiString, 100, ParameterDirection.Input, IPAddress_Text),
                    new GenericDbParameter("@Primary_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.InputOutput, Primary_Indicator == null ? null : Primary_Indicator.Value.ToString()),
                };
                // Rather than reading _args after the call, the Task form passes the output slot
                // index 2 to ExecuteScalarAsync, which resolves the result from that parameter.
                return this.ExecuteScalarAsync<System.Nullable<Privobex.Data.YNIndicator>>("IndexingServers_SetUpdated", _args,2);
            }

            public System.Nullable<int> LicenseRules_CreateOrUpdateLicenseRule( System.Nullable<int> Feed_Id, System.Nullable<int> License_Id, System.Nullable<Privobex.Data.YNIndicator> Allow_Indicator, System.Nullable<int> LicenseRule_Id = default(System.Nullable<int>))
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@License_Id", DbType.Int32, 0, ParameterDirection.Input, License_Id),
                    new GenericDbParameter("@Allow_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Allow_Indicator == null ? null : Allow_Indicator.Value.ToString()),
                    new GenericDbParameter("@LicenseRule_Id", DbType.Int32, 0, ParameterDirection.InputOutput, LicenseRule_Id),
                };
                this.ExecuteNonQuery("LicenseRules_CreateOrUpdateLicenseRule", _args);
                // Index 3 is @LicenseRule_Id's position in _args. A DBNull output is returned as
                // null before the unboxing below is attempted.
                if (Convert.IsDBNull(_args[3].Value)) return null;
                // A boxed int unboxes directly to int?. Any other boxed numeric type, such as a
                // long, would throw InvalidCastException here.
                return (int?)_args[3].Value;
            }
            public System.Threading.Tasks.Task<System.Nullable<int>> LicenseRules_CreateOrUpdateLicenseRuleAsync( System.Nullable<int> Feed_Id, System.Nullable<int> License_Id, System.Nullable<Privobex.Data.YNIndicator> Allow_Indicator, System.Nullable<int> LicenseRule_Id = default(System.Nullable<int>))
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@License_Id", DbType.Int32, 0, ParameterDirection.Input, License_Id),
                    new GenericDbParameter("@Allow_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Allow_Indicator == null ? null : Allow_Indicator.Value.ToString()),
                    new GenericDbParameter("@LicenseRule_Id", DbType.Int32, 0, ParameterDirection.InputOutput, LicenseRule_Id),
                };
                // Passes index 3 so ExecuteScalarAsync takes its result from @LicenseRule_Id,
                // matching the blocking form's read of _args[3].
                return this.ExecuteScalarAsync<System.Nullable<int>>("LicenseRules_CreateOrUpdateLicenseRule", _args,3);
            }

            /// <summary>
            /// Deletes by LicenseRule_Id alone. A null id is still sent as a parameter; what the
            /// procedure does with it is not decided here.
            /// </summary>
            public void LicenseRules_DeleteLicenseRule( System.Nullable<int> LicenseRule_Id)
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@LicenseRule_Id", DbType.Int32, 0, ParameterDirection.Input, LicenseRule_Id),
                };
                this.ExecuteNonQuery("LicenseRules_DeleteLicenseRule", _args);
            }
            public System.Threading.Tasks.Task LicenseRules_DeleteLicenseRuleAsync( System.Nullable<int> LicenseRule_Id)
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@LicenseRule_Id", DbType.Int32, 0, ParameterDirection.Input, LicenseRule_Id),
                };
                return this.ExecuteNonQueryAsync("LicenseRules_DeleteLicenseRule", _args);
            }

            /// <summary>
            /// Both filters default to null and are always sent, so calling with no arguments
            /// passes two null parameters to the procedure.
            /// </summary>
            public System.Collections.Generic.IEnumerable<Tables.LicenseRules_Extended> LicenseRules_GetLicenseRules( System.Nullable<int> Feed_Id = default(System.Nullable<int>), System.Nullable<Privobex.Data.YNIndicator> GlobalOnly_Indicator = default(System.Nullable<Privobex.Data.YNIndicator>))
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@GlobalOnly_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, GlobalOnly_Indicator == null ? null : GlobalOnly_Indicator.Value.ToString()),
                };
                return this.EnumerateTable<Tables.LicenseRules_Extended>("LicenseRules_GetLicenseRules", _args);
            }
            public System.Threading.Tasks.Task<System.Collections.Generic.IList<Tables.LicenseRules_Extended>> LicenseRules_GetLicenseRulesAsync( System.Nullable<int> Feed_Id = default(System.Nullable<int>), System.Nullable<Privobex.Data.YNIndicator> GlobalOnly_Indicator = default(System.Nullable<Privobex.Data.YNIndicator>))
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@GlobalOnly_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, GlobalOnly_Indicator == null ? null : GlobalOnly_Indicator.Value.ToString()),
                };
                return this.ExecuteTableAsync<Tables.LicenseRules_Extended>("LicenseRules_GetLicenseRules", _args);
            }

            /// <summary>
            /// Match_Term is an AnsiString capped at 400. The procedure's first two result sets are
            /// read, in order, into one LicenseRules_GetMatchingRule object.
            /// </summary>
            public DB.Outputs.LicenseRules_GetMatchingRule LicenseRules_GetMatchingRule( System.Nullable<int> Feed_Id, string Match_Term)
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Match_Term", DbType.AnsiString, 400, ParameterDirection.Input, Match_Term),
                };
                var _outputs = new DB.Outputs.LicenseRules_GetMatchingRule();
                // The reader set is disposed when this block ends, so each result set is turned
                // into a List with ToList before leaving it; a lazy sequence would be read after
                // disposal.
                using (var _rds = this.Execute("LicenseRules_GetMatchingRule", _args))
                {
                    // The first result set is mapped as LicenseRules_Extended rows; swapping the
                    // order of the procedure's SELECTs would map columns to the wrong type.
                    _outputs.LicenseRules_Extended = Privobex.Data.StrongDataReader.Read<Tables.LicenseRules_Extended>(_rds).ToList();
                    // Advances the reader to the second result set before it is read as Licenses.
                    _rds.Reader.NextResult();
                    _outputs.Licenses = Privobex.Data.StrongDataReader.Read<Tables.Licenses>(_rds).ToList();
                    // Moves the reader past the Licenses set before the block disposes it; nothing
                    // further is read.
                    _rds.Reader.NextResult();
                }

                return _outputs;
            }
            /// <summary>
            /// Mirrors the blocking version step for step, replacing Read(...).ToList() with
            /// ReadAllAsync and NextResult with NextResultAsync.
            /// </summary>
            public async System.Threading.Tasks.Task<DB.Outputs.LicenseRules_GetMatchingRule> LicenseRules_GetMatchingRuleAsync( System.Nullable<int> Feed_Id, string Match_Term)
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Match_Term", DbType.AnsiString, 400, ParameterDirection.Input, Match_Term),
                };
                var _outputs = new DB.Outputs.LicenseRules_GetMatchingRule();
                // ConfigureAwait(false) on every await here means the continuations do not resume
                // on a captured synchronization context.
                using (var _rds = await this.ExecuteAsync("LicenseRules_GetMatchingRule", _args).ConfigureAwait(false))
                {
                    // ReadAllAsync's result is assigned directly, so it is complete before the
                    // reader moves on to the next set.
                    _outputs.LicenseRules_Extended = await Privobex.Data.StrongDataReader.ReadAllAsync<Tables.LicenseRules_Extended>(_rds).ConfigureAwait(false);
                    await _rds.Reader.NextResultAsync().ConfigureAwait(false);
                    _outputs.Licenses = await Privobex.Data.StrongDataReader.ReadAllAsync<Tables.Licenses>(_rds).ConfigureAwait(false);
                    await _rds.Reader.NextResultAsync().ConfigureAwait(false);
                }

                return _outputs;
            }

            /// <summary>
            /// Deletes by License_Id only; the procedure decides how dependent rows are handled.
            /// </summary>
            public void Licenses_DeleteLicense( System.Nullable<int> License_Id)
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@License_Id", DbType.Int32, 0, ParameterDirection.Input, License_Id),
                };
                this.ExecuteNonQuery("Licenses_DeleteLicense", _args);
            }
            public System.Threading.Tasks.Task Licenses_DeleteLicenseAsync( System.Nullable<int> License_Id)
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@License_Id", DbType.Int32, 0, ParameterDirection.Input, License_Id),
                };
                return this.ExecuteNonQueryAsync("Licenses_DeleteLicense", _args);
            }

            /// <summary>
            /// Returns both result sets of one procedure call: Licenses first, then LicenseUrls.
            /// The order of the reads must match the order in which the procedure returns them.
            /// </summary>
            public DB.Outputs.Licenses_GetLicenses Licenses_GetLicenses()
            {
                var _args = new GenericDbParameter[]{
                };
                var _outputs = new DB.Outputs.Licenses_GetLicenses();
                // Lists are materialized inside the using block for the same reason as in
                // LicenseRules_GetMatchingRule: the reader is disposed when the block ends.
                using (var _rds = this.Execute("Licenses_GetLicenses", _args))
                {
                    _outputs.Licenses = Privobex.Data.StrongDataReader.Read<Tables.Licenses>(_rds).ToList();
                    _rds.Reader.NextResult();
                    _outputs.LicenseUrls = Privobex.Data.StrongDataReader.Read<Tables.LicenseUrls>(_rds).ToList();
                    _rds.Reader.NextResult();
                }

                return _outputs;
            }
            /// <summary>
            /// Async form of Licenses_GetLicenses with the same two-set read order, using
            /// ReadAllAsync and NextResultAsync.
            /// </summary>
            public async System.Threading.Tasks.Task<DB.Outputs.Licenses_GetLicenses> Licenses_GetLicensesAsync()
            {
                var _args = new GenericDbParameter[]{
                };
                var _outputs = new DB.Outputs.Licenses_GetLicenses();
                using (var _rds = await this.ExecuteAsync("Licenses_GetLicenses", _args).ConfigureAwait(false))
                {
                    _outputs.Licenses = await Privobex.Data.StrongDataReader.ReadAllAsync<Tables.Licenses>(_rds).ConfigureAwait(false);
                    await _rds.Reader.NextResultAsync().ConfigureAwait(false);
                    _outputs.LicenseUrls = await Privobex.Data.StrongDataReader.ReadAllAsync<Tables.LicenseUrls>(_rds).ConfigureAwait(false);
                    await _rds.Reader.NextResultAsync().ConfigureAwait(false);
                }

                return _outputs;
            }

            /// <summary>
            /// Takes the same three parameters as Licenses_UpdateLicense and differs only in the
            /// procedure it calls. All of a license's URLs travel in the single unbounded
            /// AnsiString LicenseUrls_Csv, so the caller joins them before calling. External_Id is
            /// an AnsiString capped at 50, and Title_Text is a Unicode String capped at 200.
            /// </summary>
            public void Licenses_ImportLicense( string External_Id, string Title_Text, string LicenseUrls_Csv)
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@External_Id", DbType.AnsiString, 50, ParameterDirection.Input, External_Id),
                    new GenericDbParameter("@Title_Text", DbType.String, 200, ParameterDirection.Input, Title_Text),
                    new GenericDbParameter("@LicenseUrls_Csv", DbType.AnsiString, -1, ParameterDirection.Input, LicenseUrls_Csv),
                };
                this.ExecuteNonQuery("Licenses_ImportLicense", _args);
            }
            public System.Threading.Tasks.Task Licenses_ImportLicenseAsync( string External_Id, string Title_Text, string LicenseUrls_Csv)
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@External_Id", DbType.AnsiString, 50, ParameterDirection.Input, External_Id),
                    new GenericDbParameter("@Title_Text", DbType.String, 200, ParameterDirection.Input, Title_Text),
                    new GenericDbParameter("@LicenseUrls_Csv", DbType.AnsiString, -1, ParameterDirection.Input, LicenseUrls_Csv),
                };
                return this.ExecuteNonQueryAsync("Licenses_ImportLicense", _args);
            }

            /// <summary>
            /// Identical parameter shape to Licenses_ImportLicense, addressing the license by
            /// External_Id; changes to sizes or types must be made in both methods and their Async
            /// forms.
            /// </summary>
            public void Licenses_UpdateLicense( string External_Id, string Title_Text, string LicenseUrls_Csv)
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@External_Id", DbType.AnsiString, 50, ParameterDirection.Input, External_Id),
                    new GenericDbParameter("@Title_Text", DbType.String, 200, ParameterDirection.Input, Title_Text),
                    new GenericDbParameter("@LicenseUrls_Csv", DbType.AnsiString, -1, ParameterDirection.Input, LicenseUrls_Csv),
                };
                this.ExecuteNonQuery("Licenses_UpdateLicense", _args);
            }
            public System.Threading.Tasks.Task Licenses_UpdateLicenseAsync( string External_Id, string Title_Text, string LicenseUrls_Csv)
            {
                var _args = new GenericDbParameter[]{
                    new GenericDbParameter("@External_Id", DbType.AnsiString, 50, ParameterDirection.Input, External_Id),
                    new GenericDbParameter("@Title_Text", DbType.String, 200, ParameterDirection.Input, Title_Text),
                    new GenericDbParameter("@LicenseUrls_Csv", DbType.AnsiString, -1, ParameterDirection.Input, LicenseUrls_Csv),
                };
                return this.ExecuteNonQueryAsync("Licenses_UpdateLicense", _args);
            }
        }
    }
}
