/*
 * Exposes database procedures for feeds and their adapters, access rules, package filters,
 * retention rules, connectors, vulnerability sources and sync executions as typed methods on the
 * nested Context class. Each operation comes as a synchronous and an asynchronous pair that build
 * the same GenericDbParameter array, giving each parameter a name, DbType, size, direction and
 * value. Each method then passes the procedure name and that array to an inherited helper:
 * ExecuteNonQuery or ExecuteNonQueryAsync for writes, EnumerateTable or ExecuteTableAsync for row
 * sets, and ExecuteScalarAsync for async calls that return an output value. Synchronous methods
 * that return an id read it back from the InputOutput slot of the array once the call returns,
 * mapping DBNull to null. No fields are declared here, so calls share no state beyond the
 * inherited context.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Privobex.Data;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        public sealed partial class Context : ProGetDatabaseContext
        {
            /// <summary>
            /// Starts a sync execution for a feed and returns the execution id taken from the
            /// InputOutput parameter. Execution_Id is optional and defaults to null, so a caller
            /// who omits it sends null in that slot and relies on the procedure to fill it in.
            /// </summary>
            public int? Executions_StartFeedSyncExecution(
                int? Feed_Id,
                string SyncTarget_Url,
                int? Execution_Id = default(int?)
            )
            {
                // The array order is part of the contract: the output is read back by position,
                // and @Execution_Id sits at index 2. The URL is declared as a non-Unicode
                // AnsiString of size 250, unlike the Unicode String names used elsewhere in this
                // class.
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@SyncTarget_Url", DbType.AnsiString, 250, ParameterDirection.Input, SyncTarget_Url),
                    new GenericDbParameter("@Execution_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Execution_Id)
                };
                // The result is read from _params[2] after this call, so the method depends on the
                // call writing the procedure's output value back into that same parameter object.
                ExecuteNonQuery(@"Executions_StartFeedSyncExecution", _params);
                // A database null comes back as DBNull.Value rather than C# null, and casting
                // DBNull to int? would throw, so this check turns it into a null result first.
                if (Convert.IsDBNull(_params[2].Value))
                    return default(int?);
                // The unboxing cast succeeds for a boxed int or for a plain null. A boxed value of
                // any other numeric type, such as a long, would throw InvalidCastException.
                return (int?)_params[2].Value;

            }
            /// <summary>
            /// The async twin of the method above. Instead of reading _params[2] itself, it hands
            /// the output slot's position to ExecuteScalarAsync and returns that task directly.
            /// </summary>
            public Task<int?> Executions_StartFeedSyncExecutionAsync(
                int? Feed_Id,
                string SyncTarget_Url,
                int? Execution_Id = default(int?)
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@SyncTarget_Url", DbType.AnsiString, 250, ParameterDirection.Input, SyncTarget_Url),
                    new GenericDbParameter("@Execution_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Execution_Id)
                };
                // outputParameterIndex: 2 must match the position of @Execution_Id in the array
                // above. If a parameter is inserted before it, both this index and the sync
                // method's _params[2] must change together.
                return ExecuteScalarAsync<int?>(@"Executions_StartFeedSyncExecution", _params, outputParameterIndex: 2);

            }

            /// <summary>
            /// Creates or updates one adapter of a feed, identified by feed id and sequence. The
            /// sequence is declared InputOutput, but the method returns void, so any value written
            /// back to it is not passed to the caller.
            /// </summary>
            public void FeedAdapters_CreateOrUpdateFeedAdapter(
                int? Feed_Id,
                int? FeedAdapter_Sequence,
                string FeedAdapter_Name,
                string FeedAdapterType_Code,
                string FeedAdapter_Configuration
            )
            {
                // The name is Unicode String of size 50 and the type code is AnsiString of size 8.
                // The configuration is AnsiString with size -1 rather than a fixed length, so it
                // is the only open-sized text here.
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@FeedAdapter_Sequence", DbType.Int32, 0, ParameterDirection.InputOutput, FeedAdapter_Sequence),
                    new GenericDbParameter("@FeedAdapter_Name", DbType.String, 50, ParameterDirection.Input, FeedAdapter_Name),
                    new GenericDbParameter("@FeedAdapterType_Code", DbType.AnsiString, 8, ParameterDirection.Input, FeedAdapterType_Code),
                    new GenericDbParameter("@FeedAdapter_Configuration", DbType.AnsiString, -1, ParameterDirection.Input, FeedAdapter_Configuration)
                };
                // The return value of ExecuteNonQuery is discarded.
                ExecuteNonQuery(@"FeedAdapters_CreateOrUpdateFeedAdapter", _params);

            }
            /// <summary>
            /// Async counterpart with the same parameter array; it returns the ExecuteNonQueryAsync
            /// task without awaiting it, so failures surface when the caller awaits.
            /// </summary>
            public Task FeedAdapters_CreateOrUpdateFeedAdapterAsync(
                int? Feed_Id,
                int? FeedAdapter_Sequence,
                string FeedAdapter_Name,
                string FeedAdapterType_Code,
                string FeedAdapter_Configuration
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@FeedAdapter_Sequence", DbType.Int32, 0, ParameterDirection.InputOutput, FeedAdapter_Sequence),
                    new GenericDbParameter("@FeedAdapter_Name", DbType.String, 50, ParameterDirection.Input, FeedAdapter_Name),
                    new GenericDbParameter("@FeedAdapterType_Code", DbType.AnsiString, 8, ParameterDirection.Input, FeedAdapterType_Code),
                    new GenericDbParameter("@FeedAdapter_Configuration", DbType.AnsiString, -1, ParameterDirection.Input, FeedAdapter_Configuration)
                };
                return ExecuteNonQueryAsync(@"FeedAdapters_CreateOrUpdateFeedAdapter", _params);

            }

            /// <summary>
            /// Deletes the adapter picked out by the pair of feed id and sequence. Both parameters
            /// are input only, so nothing is read back.
            /// </summary>
            public void FeedAdapters_DeleteFeedAdapter(
                int? Feed_Id,
                int? FeedAdapter_Sequence
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@FeedAdapter_Sequence", DbType.Int32, 0, ParameterDirection.Input, FeedAdapter_Sequence)
                };
                ExecuteNonQuery(@"FeedAdapters_DeleteFeedAdapter", _params);

            }
            /// <summary>
            /// Async form of the adapter delete; it builds an identical two-parameter array and
            /// returns the task unawaited.
            /// </summary>
            public Task FeedAdapters_DeleteFeedAdapterAsync(
                int? Feed_Id,
                int? FeedAdapter_Sequence
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@FeedAdapter_Sequence", DbType.Int32, 0, ParameterDirection.Input, FeedAdapter_Sequence)
                };
                return ExecuteNonQueryAsync(@"FeedAdapters_DeleteFeedAdapter", _params);

            }

            /// <summary>
            /// Returns the adapter rows for one feed, typed as Tables.FeedAdapters. The sync form
            /// is declared as IEnumerable while the async form is declared as IList, so callers of
            /// this one should not assume indexable access or a count.
            /// </summary>
            public IEnumerable<Tables.FeedAdapters> FeedAdapters_GetFeedAdapters(
                int? Feed_Id
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id)
                };
                return EnumerateTable<Tables.FeedAdapters>(@"FeedAdapters_GetFeedAdapters", _params);

            }
            /// <summary>
            /// Async row fetch for the same procedure, producing an IList of Tables.FeedAdapters
            /// once the task completes.
            /// </summary>
            public Task<IList<Tables.FeedAdapters>> FeedAdapters_GetFeedAdaptersAsync(
                int? Feed_Id
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id)
                };
                return ExecuteTableAsync<Tables.FeedAdapters>(@"FeedAdapters_GetFeedAdapters", _params);

            }

            /// <summary>
            /// Creates or updates a package access rule. Sequence_Number is optional and
            /// InputOutput, but this method returns void and its async form returns a plain Task,
            /// so neither passes back any sequence number the procedure writes.
            /// </summary>
            public void FeedPackageAccessRules_CreateOrUpdateRule(
                int? Feed_Id,
                string PackageAccessRule_Name,
                string PackageAccessRule_Configuration,
                int? Sequence_Number = default(int?)
            )
            {
                // The configuration is sent with DbType.Xml and size 0, so the string is passed as
                // XML-typed data rather than as sized text. The name is Unicode String of size 50.
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@PackageAccessRule_Name", DbType.String, 50, ParameterDirection.Input, PackageAccessRule_Name),
                    new GenericDbParameter("@PackageAccessRule_Configuration", DbType.Xml, 0, ParameterDirection.Input, PackageAccessRule_Configuration),
                    new GenericDbParameter("@Sequence_Number", DbType.Int32, 0, ParameterDirection.InputOutput, Sequence_Number)
                };
                ExecuteNonQuery(@"FeedPackageAccessRules_CreateOrUpdateRule", _params);

            }
            /// <summary>
            /// Async counterpart of the access-rule upsert; the parameter array matches the sync
            /// one entry for entry.
            /// </summary>
            public Task FeedPackageAccessRules_CreateOrUpdateRuleAsync(
                int? Feed_Id,
                string PackageAccessRule_Name,
                string PackageAccessRule_Configuration,
                int? Sequence_Number = default(int?)
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@PackageAccessRule_Name", DbType.String, 50, ParameterDirection.Input, PackageAccessRule_Name),
                    new GenericDbParameter("@PackageAccessRule_Configuration", DbType.Xml, 0, ParameterDirection.Input, PackageAccessRule_Configuration),
                    new GenericDbParameter("@Sequence_Number", DbType.Int32, 0, ParameterDirection.InputOutput, Sequence_Number)
                };
                return ExecuteNonQueryAsync(@"FeedPackageAccessRules_CreateOrUpdateRule", _params);

            }

            /// <summary>
            /// Deletes one access rule identified by feed id and sequence number. Both parameters
            /// are input only.
            /// </summary>
            public void FeedPackageAccessRules_DeleteRule(
                int? Feed_Id,
                int? Sequence_Number
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Sequence_Number", DbType.Int32, 0, ParameterDirection.Input, Sequence_Number)
                };
                ExecuteNonQuery(@"FeedPackageAccessRules_DeleteRule", _params);

            }
            /// <summary>
            /// Async form of the access-rule delete, returning the ExecuteNonQueryAsync task.
            /// </summary>
            public Task FeedPackageAccessRules_DeleteRuleAsync(
                int? Feed_Id,
                int? Sequence_Number
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Sequence_Number", DbType.Int32, 0, ParameterDirection.Input, Sequence_Number)
                };
                return ExecuteNonQueryAsync(@"FeedPackageAccessRules_DeleteRule", _params);

            }

            /// <summary>
            /// Creates or updates a package filter and returns its sequence number. A call without
            /// Sequence_Number sends null. For example, with Sequence_Number = 4 the value 4 goes
            /// in, and the method returns whatever number sits in slot 3 after the call, or null if
            /// that is DBNull.
            /// </summary>
            public int? FeedPackageFilters_CreateOrUpdatePackageFilter(
                int? Feed_Id,
                string PackageFilter_Name,
                string PackageFilter_Configuration,
                int? Sequence_Number = default(int?)
            )
            {
                // @Sequence_Number is the fourth entry, index 3, which is the position read back
                // after the call below.
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@PackageFilter_Name", DbType.String, 50, ParameterDirection.Input, PackageFilter_Name),
                    new GenericDbParameter("@PackageFilter_Configuration", DbType.Xml, 0, ParameterDirection.Input, PackageFilter_Configuration),
                    new GenericDbParameter("@Sequence_Number", DbType.Int32, 0, ParameterDirection.InputOutput, Sequence_Number)
                };
                // Runs first so that _params[3] holds the procedure's output before it is
                // inspected.
                ExecuteNonQuery(@"FeedPackageFilters_CreateOrUpdatePackageFilter", _params);
                // The DBNull check comes before the cast, for the same reason as in the
                // sync-execution method: casting DBNull.Value to int? would throw.
                if (Convert.IsDBNull(_params[3].Value))
                    return default(int?);
                return (int?)_params[3].Value;

            }
            /// <summary>
            /// Async counterpart that returns the filter's sequence number through
            /// ExecuteScalarAsync rather than reading the array itself.
            /// </summary>
            public Task<int?> FeedPackageFilters_CreateOrUpdatePackageFilterAsync(
                int? Feed_Id,
                string PackageFilter_Name,
                string PackageFilter_Configuration,
                int? Sequence_Number = default(int?)
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@PackageFilter_Name", DbType.String, 50, ParameterDirection.Input, PackageFilter_Name),
                    new GenericDbParameter("@PackageFilter_Configuration", DbType.Xml, 0, ParameterDirection.Input, PackageFilter_Configuration),
                    new GenericDbParameter("@Sequence_Number", DbType.Int32, 0, ParameterDirection.InputOutput, Sequence_Number)
                };
                // Index 3 here must stay in step with both the array order and the _params[3]
                // reads in the sync method.
                return ExecuteScalarAsync<int?>(@"FeedPackageFilters_CreateOrUpdatePackageFilter", _params, outputParameterIndex: 3);

            }

            /// <summary>
            /// Deletes one package filter by feed id and sequence number; nothing is read back.
            /// </summary>
            public void FeedPackageFilters_DeletePackageFilter(
                int? Feed_Id,
                int? Sequence_Number
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Sequence_Number", DbType.Int32, 0, ParameterDirection.Input, Sequence_Number)
                };
                ExecuteNonQuery(@"FeedPackageFilters_DeletePackageFilter", _params);

            }
            /// <summary>
            /// Async form of the filter delete with the same two input parameters.
            /// </summary>
            public Task FeedPackageFilters_DeletePackageFilterAsync(
                int? Feed_Id,
                int? Sequence_Number
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Sequence_Number", DbType.Int32, 0, ParameterDirection.Input, Sequence_Number)
                };
                return ExecuteNonQueryAsync(@"FeedPackageFilters_DeletePackageFilter", _params);

            }

            /// <summary>
            /// Returns a feed's package filter rows as Tables.FeedPackageFilters, declared as
            /// IEnumerable like the adapter fetch.
            /// </summary>
            public IEnumerable<Tables.FeedPackageFilters> FeedPackageFilters_GetPackageFilters(
                int? Feed_Id
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id)
                };
                return EnumerateTable<Tables.FeedPackageFilters>(@"FeedPackageFilters_GetPackageFilters", _params);

            }
            /// <summary>
            /// Async fetch of the same filter rows as an IList.
            /// </summary>
            public Task<IList<Tables.FeedPackageFilters>> FeedPackageFilters_GetPackageFiltersAsync(
                int? Feed_Id
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id)
                };
                return ExecuteTableAsync<Tables.FeedPackageFilters>(@"FeedPackageFilters_GetPackageFilters", _params);

            }

            /// <summary>
            /// Creates or updates a retention rule and returns its sequence number. Every setting
            /// is nullable, so a caller can leave any of them unset and null is sent for it. The
            /// three indicator flags arrive as YNIndicator values and are turned into text before
            /// they are sent.
            /// </summary>
            public int? FeedRetentionRules_CreateOrUpdateRule(
                int? Feed_Id,
                YNIndicator? DeletePrereleaseVersions_Indicator,
                YNIndicator? DeleteCached_Indicator,
                int? KeepVersions_Count,
                int? KeepUsedWithin_Days,
                string DeletePackageIds_Csv,
                string KeepPackageIds_Csv,
                long? SizeTrigger_KBytes,
                YNIndicator? SizeExclusive_Indicator,
                int? TriggerDownload_Count,
                int? Sequence_Number = default(int?)
            )
            {
                // Each indicator becomes the name that ToString gives its enum member, sent as
                // AnsiStringFixedLength with a declared size of 1, or null when the nullable has
                // no value. For example, DeleteCached_Indicator = null gives a null parameter
                // value. SizeTrigger_KBytes is the only Int64 here, and the two package-id CSV
                // strings are Unicode String with size -1.
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@DeletePrereleaseVersions_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, DeletePrereleaseVersions_Indicator.HasValue ? DeletePrereleaseVersions_Indicator.GetValueOrDefault().ToString() : null),
                    new GenericDbParameter("@DeleteCached_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, DeleteCached_Indicator.HasValue ? DeleteCached_Indicator.GetValueOrDefault().ToString() : null),
                    new GenericDbParameter("@KeepVersions_Count", DbType.Int32, 0, ParameterDirection.Input, KeepVersions_Count),
                    new GenericDbParameter("@KeepUsedWithin_Days", DbType.Int32, 0, ParameterDirection.Input, KeepUsedWithin_Days),
                    new GenericDbParameter("@DeletePackageIds_Csv", DbType.String, -1, ParameterDirection.Input, DeletePackageIds_Csv),
                    new GenericDbParameter("@KeepPackageIds_Csv", DbType.String, -1, ParameterDirection.Input, KeepPackageIds_Csv),
                    new GenericDbParameter("@SizeTrigger_KBytes", DbType.Int64, 0, ParameterDirection.Input, SizeTrigger_KBytes),
                    new GenericDbParameter("@SizeExclusive_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, SizeExclusive_Indicator.HasValue ? SizeExclusive_Indicator.GetValueOrDefault().ToString() : null),
                    new GenericDbParameter("@TriggerDownload_Count", DbType.Int32, 0, ParameterDirection.Input, TriggerDownload_Count),
                    new GenericDbParameter("@Sequence_Number", DbType.Int32, 0, ParameterDirection.InputOutput, Sequence_Number)
                };
                // After this call, slot 10 holds the output sequence number, which is read next.
                ExecuteNonQuery(@"FeedRetentionRules_CreateOrUpdateRule", _params);
                // Index 10 is the eleventh entry: Feed_Id at 0, the indicator, count, day, CSV and
                // size entries at 1 to 9, and Sequence_Number at 10. It must move if the array is
                // reordered.
                if (Convert.IsDBNull(_params[10].Value))
                    return default(int?);
                return (int?)_params[10].Value;

            }
            /// <summary>
            /// Async twin of the retention-rule upsert. It builds the same eleven parameters with
            /// the same indicator-to-string conversion.
            /// </summary>
            public Task<int?> FeedRetentionRules_CreateOrUpdateRuleAsync(
                int? Feed_Id,
                YNIndicator? DeletePrereleaseVersions_Indicator,
                YNIndicator? DeleteCached_Indicator,
                int? KeepVersions_Count,
                int? KeepUsedWithin_Days,
                string DeletePackageIds_Csv,
                string KeepPackageIds_Csv,
                long? SizeTrigger_KBytes,
                YNIndicator? SizeExclusive_Indicator,
                int? TriggerDownload_Count,
                int? Sequence_Number = default(int?)
            )
            {
                // This array has to match the sync one exactly, including the null mapping for the
                // three YNIndicator values, or the two forms would send different data.
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@DeletePrereleaseVersions_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, DeletePrereleaseVersions_Indicator.HasValue ? DeletePrereleaseVersions_Indicator.GetValueOrDefault().ToString() : null),
                    new GenericDbParameter("@DeleteCached_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, DeleteCached_Indicator.HasValue ? DeleteCached_Indicator.GetValueOrDefault().ToString() : null),
                    new GenericDbParameter("@KeepVersions_Count", DbType.Int32, 0, ParameterDirection.Input, KeepVersions_Count),
                    new GenericDbParameter("@KeepUsedWithin_Days", DbType.Int32, 0, ParameterDirection.Input, KeepUsedWithin_Days),
                    new GenericDbParameter("@DeletePackageIds_Csv", DbType.String, -1, ParameterDirection.Input, DeletePackageIds_Csv),
                    new GenericDbParameter("@KeepPackageIds_Csv", DbType.String, -1, ParameterDirection.Input, KeepPackageIds_Csv),
                    new GenericDbParameter("@SizeTrigger_KBytes", DbType.Int64, 0, ParameterDirection.Input, SizeTrigger_KBytes),
                    new GenericDbParameter("@SizeExclusive_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, SizeExclusive_Indicator.HasValue ? SizeExclusive_Indicator.GetValueOrDefault().ToString() : null),
                    new GenericDbParameter("@TriggerDownload_Count", DbType.Int32, 0, ParameterDirection.Input, TriggerDownload_Count),
                    new GenericDbParameter("@Sequence_Number", DbType.Int32, 0, ParameterDirection.InputOutput, Sequence_Number)
                };
                // outputParameterIndex: 10 points at @Sequence_Number, the last element of the
                // array above.
                return ExecuteScalarAsync<int?>(@"FeedRetentionRules_CreateOrUpdateRule", _params, outputParameterIndex: 10);

            }

            /// <summary>
            /// Deletes one retention rule by feed id and sequence number. Both parameters are input
            /// only.
            /// </summary>
            public void FeedRetentionRules_DeleteRule(
                int? Feed_Id,
                int? Sequence_Number
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Sequence_Number", DbType.Int32, 0, ParameterDirection.Input, Sequence_Number)
                };
                ExecuteNonQuery(@"FeedRetentionRules_DeleteRule", _params);

            }
            /// <summary>
            /// Async form of the retention-rule delete.
            /// </summary>
            public Task FeedRetentionRules_DeleteRuleAsync(
                int? Feed_Id,
                int? Sequence_Number
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Sequence_Number", DbType.Int32, 0, ParameterDirection.Input, Sequence_Number)
                };
                return ExecuteNonQueryAsync(@"FeedRetentionRules_DeleteRule", _params);

            }

            /// <summary>
            /// Returns a feed's retention rules typed as Tables.FeedRetentionRules_Extended rather
            /// than a plain rules table type.
            /// </summary>
            public IEnumerable<Tables.FeedRetentionRules_Extended> FeedRetentionRules_GetRules(
                int? Feed_Id
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id)
                };
                return EnumerateTable<Tables.FeedRetentionRules_Extended>(@"FeedRetentionRules_GetRules", _params);

            }
            /// <summary>
            /// Async fetch of the same extended retention rows as an IList.
            /// </summary>
            public Task<IList<Tables.FeedRetentionRules_Extended>> FeedRetentionRules_GetRulesAsync(
                int? Feed_Id
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id)
                };
                return ExecuteTableAsync<Tables.FeedRetentionRules_Extended>(@"FeedRetentionRules_GetRules", _params);

            }

            /// <summary>
            /// Moves a retention rule from Sequence_Number to New_Sequence_Number within one feed.
            /// All three values are input only, so the caller gets no confirmation value back.
            /// </summary>
            public void FeedRetentionRules_ResequenceRule(
                int? Feed_Id,
                int? Sequence_Number,
                int? New_Sequence_Number
            )
            {
                // The current and the new sequence numbers are separate parameters, so both are
                // sent in one call.
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Sequence_Number", DbType.Int32, 0, ParameterDirection.Input, Sequence_Number),
                    new GenericDbParameter("@New_Sequence_Number", DbType.Int32, 0, ParameterDirection.Input, New_Sequence_Number)
                };
                ExecuteNonQuery(@"FeedRetentionRules_ResequenceRule", _params);

            }
            /// <summary>
            /// Async form of the resequence, with the same three input parameters.
            /// </summary>
            public Task FeedRetentionRules_ResequenceRuleAsync(
                int? Feed_Id,
                int? Sequence_Number,
                int? New_Sequence_Number
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Sequence_Number", DbType.Int32, 0, ParameterDirection.Input, Sequence_Number),
                    new GenericDbParameter("@New_Sequence_Number", DbType.Int32, 0, ParameterDirection.Input, New_Sequence_Number)
                };
                return ExecuteNonQueryAsync(@"FeedRetentionRules_ResequenceRule", _params);

            }

            /// <summary>
            /// Links a connector to a feed by their two ids. Both are input only and nothing is
            /// returned.
            /// </summary>
            public void Feeds_AddFeedConnector(
                int? Feed_Id,
                int? Connector_Id
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Connector_Id", DbType.Int32, 0, ParameterDirection.Input, Connector_Id)
                };
                ExecuteNonQuery(@"Feeds_AddFeedConnector", _params);

            }
            /// <summary>
            /// Async form of the connector link.
            /// </summary>
            public Task Feeds_AddFeedConnectorAsync(
                int? Feed_Id,
                int? Connector_Id
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Connector_Id", DbType.Int32, 0, ParameterDirection.Input, Connector_Id)
                };
                return ExecuteNonQueryAsync(@"Feeds_AddFeedConnector", _params);

            }

            /// <summary>
            /// Links a vulnerability source to a feed by their ids; the procedure's result is not
            /// surfaced.
            /// </summary>
            public void Feeds_AddVulnerabilitySource(
                int? Feed_Id,
                int? VulnerabilitySource_Id
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@VulnerabilitySource_Id", DbType.Int32, 0, ParameterDirection.Input, VulnerabilitySource_Id)
                };
                ExecuteNonQuery(@"Feeds_AddVulnerabilitySource", _params);

            }
            /// <summary>
            /// Async form of the vulnerability-source link.
            /// </summary>
            public Task Feeds_AddVulnerabilitySourceAsync(
                int? Feed_Id,
                int? VulnerabilitySource_Id
            )
            {
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@VulnerabilitySource_Id", DbType.Int32, 0, ParameterDirection.Input, VulnerabilitySource_Id)
                };
                return ExecuteNonQueryAsync(@"Feeds_AddVulnerabilitySource", _params);

            }

            /// <summary>
            /// Creates a feed from a name and a type name and returns its id. Feed_Id is optional
            /// and InputOutput. A call such as Feeds_CreateFeed(name, type) sends null for it and
            /// returns the id the procedure writes back, or null if that value is DBNull.
            /// </summary>
            public int? Feeds_CreateFeed(
                string Feed_Name,
                string FeedType_Name,
                int? Feed_Id = default(int?)
            )
            {
                // The feed name is Unicode String of size 50, while the type name is non-Unicode
                // AnsiString of size 20. The id is at index 2.
                var _params = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name),
                    new GenericDbParameter("@FeedType_Name", DbType.AnsiString, 20, ParameterDirection.Input, FeedType_Name),
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Feed_Id)
                };
                // Must complete before slot 2 is read, since the returned id comes from the
                // parameter object and not from a return value.
                ExecuteNonQuery(@"Feeds_CreateFeed", _params);
                // This class has no async twin for feed creation, so this DBNull-to-null mapping
                // is the only place the new feed id is read.
                if (Convert.IsDBNull(_params[2].Value))
                    return default(int?);
                // Returns the id as int?; a boxed value of any type other than int would make this
                // cast throw.
                return (int?)_params[2].Value;

            }
        }
    }
}
