/*
 * Exposes named stored procedures as typed methods on the shared context, covering Maven release
 * versions, npm connector package caches, npm feed tags and npm package records. Each method takes
 * the same path: it builds an array of GenericDbParameter values, one per procedure parameter,
 * giving the name, DbType, declared size and direction. It then passes the procedure name and that
 * array to a base-class executor. The executor decides the result shape: ExecuteNonQuery for
 * writes, EnumerateTable or ExecuteTableAsync for row sets, an InputOutput parameter or
 * ExecuteScalarAsync for a count, and a raw reader for a lookup that returns several result sets.
 * Most operations come as a synchronous and asynchronous pair whose parameter arrays are
 * line-for-line copies, and System.Linq supplies the FirstOrDefault and ToList calls applied to
 * returned rows.
 */
using System.Linq;

namespace Privobex.ProGet.Data
{
    /// <summary>
    /// The persistence context
    /// </summary>
    public static partial class DB
    {
        public sealed partial class Context : ProGetDatabaseContext
        {


            /// <summary>
            /// Sets the release version for one group and artifact within a feed by calling
            /// MavenArtifacts_SetReleaseVersion. The returned task carries no value. Callers only
            /// learn that the executor finished or threw.
            /// </summary>
            public System.Threading.Tasks.Task MavenArtifacts_SetReleaseVersionAsync(int? Feed_Id, string GroupId_Text, string ArtifactId_Text, string ReleaseVersion_Text)
            {
                // The three text values are sent as Unicode String parameters with declared sizes
                // of 200, 100 and 50. Those sizes differ, so keep each one matched to its own
                // procedure parameter rather than copying a size from a neighbouring line.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@GroupId_Text", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, GroupId_Text),
                    new Privobex.Data.GenericDbParameter("@ArtifactId_Text", System.Data.DbType.String, 100, System.Data.ParameterDirection.Input, ArtifactId_Text),
                    new Privobex.Data.GenericDbParameter("@ReleaseVersion_Text", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, ReleaseVersion_Text),
                };
                // The procedure name is passed as a plain string. Renaming the procedure in the
                // database means editing this literal too, because nothing else ties the two
                // together.
                return base.ExecuteNonQueryAsync("MavenArtifacts_SetReleaseVersion", _args);
            }
            /// <summary>
            /// Creates or updates one package version held under a connector, with its modification
            /// date and the PackageJson_Bytes payload, by calling
            /// NpmConnectors_CreateOrUpdatePackage synchronously.
            /// </summary>
            public void NpmConnectors_CreateOrUpdatePackage(int? Connector_Id, string Package_Name, string Package_Version, System.DateTime? Modified_Date, byte[] PackageJson_Bytes)
            {
                // Name and version go as AnsiString (non-Unicode) with size 200, while the byte
                // payload is declared with size -1 instead of a fixed length. The asynchronous
                // twin below builds an identical array, so a change to any parameter here has to
                // be repeated there.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Connector_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Connector_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Package_Name),
                    new Privobex.Data.GenericDbParameter("@Package_Version", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Package_Version),
                    new Privobex.Data.GenericDbParameter("@Modified_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, Modified_Date),
                    new Privobex.Data.GenericDbParameter("@PackageJson_Bytes", System.Data.DbType.Binary, -1, System.Data.ParameterDirection.Input, PackageJson_Bytes),
                };
                // Only the call's completion matters here. No row count or output value is read
                // back from _args.
                base.ExecuteNonQuery("NpmConnectors_CreateOrUpdatePackage", _args);
            }
            /// <summary>
            /// Asynchronous twin of NpmConnectors_CreateOrUpdatePackage. It returns the executor's
            /// task directly instead of awaiting it, so the parameter array is built before any
            /// asynchronous work starts.
            /// </summary>
            public System.Threading.Tasks.Task NpmConnectors_CreateOrUpdatePackageAsync(int? Connector_Id, string Package_Name, string Package_Version, System.DateTime? Modified_Date, byte[] PackageJson_Bytes)
            {
                // Must stay identical to the synchronous array above: same order, names, types,
                // sizes and directions.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Connector_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Connector_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Package_Name),
                    new Privobex.Data.GenericDbParameter("@Package_Version", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Package_Version),
                    new Privobex.Data.GenericDbParameter("@Modified_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, Modified_Date),
                    new Privobex.Data.GenericDbParameter("@PackageJson_Bytes", System.Data.DbType.Binary, -1, System.Data.ParameterDirection.Input, PackageJson_Bytes),
                };
                // Same procedure name as the synchronous version, so both paths hit the same
                // stored procedure.
                return base.ExecuteNonQueryAsync("NpmConnectors_CreateOrUpdatePackage", _args);
            }
            /// <summary>
            /// Runs NpmConnectors_DeleteIndex for one connector, passing only its id.
            /// </summary>
            public void NpmConnectors_DeleteIndex(int? Connector_Id)
            {
                // The connector id is the only argument. Any scoping of what gets deleted is
                // decided inside the procedure, not here.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Connector_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Connector_Id),
                };
                // Nothing is returned, so callers can't tell from this method whether any rows
                // were affected.
                base.ExecuteNonQuery("NpmConnectors_DeleteIndex", _args);
            }
            /// <summary>
            /// Asynchronous twin of NpmConnectors_DeleteIndex, returning the executor's task
            /// unawaited.
            /// </summary>
            public System.Threading.Tasks.Task NpmConnectors_DeleteIndexAsync(int? Connector_Id)
            {
                // Single-parameter array mirroring the synchronous method.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Connector_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Connector_Id),
                };
                // The caller observes completion or failure through the returned task.
                return base.ExecuteNonQueryAsync("NpmConnectors_DeleteIndex", _args);
            }
            /// <summary>
            /// Reads a package count for a connector through an InputOutput parameter rather than a
            /// result set. The optional Packages_Count seeds that parameter's input value and
            /// defaults to null.
            /// </summary>
            public int? NpmConnectors_GetPackageCount(int? Connector_Id, int? Packages_Count = null)
            {
                // The InputOutput direction lets the procedure write back into @Packages_Count.
                // The array is kept in a local because the value is read from it after execution.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Connector_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Connector_Id),
                    new Privobex.Data.GenericDbParameter("@Packages_Count", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.InputOutput, Packages_Count),
                };
                // The count is read from the parameter array only after this call has executed the
                // procedure.
                base.ExecuteNonQuery("NpmConnectors_GetPackageCount", _args);
                // Reads the written-back value at index 1, which is @Packages_Count. A database
                // null arrives as DBNull and becomes a null int?. Otherwise the boxed value is
                // unboxed, so a stored 42 yields 42. Unboxing to int? only succeeds when the boxed
                // value is an Int32, which the parameter's DbType.Int32 declaration is set up for.
                return System.Convert.IsDBNull(_args[1].Value) ? (int?)null : (int?)_args[1].Value;
            }
            public System.Threading.Tasks.Task<int?> NpmConnectors_GetPackageCountAsync(int? Connector_Id, int? Packages_Count = null)
            {
                // Same two parameters as the synchronous method, including the InputOutput
                // direction on @Packages_Count.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Connector_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Connector_Id),
                    new Privobex.Data.GenericDbParameter("@Packages_Count", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.InputOutput, Packages_Count),
                };
                // Takes a different route from the synchronous method: the result comes from
                // ExecuteScalarAsync typed as int? instead of from reading _args afterwards. The
                // trailing 1 equals the index of @Packages_Count in _args.
                return base.ExecuteScalarAsync<int?>("NpmConnectors_GetPackageCount", _args, 1);
            }
            /// <summary>
            /// Lists a connector's packages filtered by include and exclude name lists, a
            /// modification cutoff and a result cap, returning rows typed as NpmConnectorPackages.
            /// </summary>
            public System.Collections.Generic.IEnumerable<Tables.NpmConnectorPackages> NpmConnectors_GetPackages(int? Connector_Id, string IncludeName_Csv, string ExcludeName_Csv, System.DateTime? ModifiedAfter_Date, int? MaxResults_Count)
            {
                // The two CSV filters are Unicode String with size -1, unlike the AnsiString name
                // parameters used elsewhere for connector packages. How the CSV text is split and
                // matched is up to the procedure.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Connector_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Connector_Id),
                    new Privobex.Data.GenericDbParameter("@IncludeName_Csv", System.Data.DbType.String, -1, System.Data.ParameterDirection.Input, IncludeName_Csv),
                    new Privobex.Data.GenericDbParameter("@ExcludeName_Csv", System.Data.DbType.String, -1, System.Data.ParameterDirection.Input, ExcludeName_Csv),
                    new Privobex.Data.GenericDbParameter("@ModifiedAfter_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, ModifiedAfter_Date),
                    new Privobex.Data.GenericDbParameter("@MaxResults_Count", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, MaxResults_Count),
                };
                // Returns the executor's IEnumerable as is. Whether rows are read eagerly or on
                // enumeration depends on EnumerateTable, so callers shouldn't assume the
                // connection is free before they finish iterating.
                return base.EnumerateTable<Tables.NpmConnectorPackages>("NpmConnectors_GetPackages", _args);
            }
            /// <summary>
            /// Asynchronous twin of NpmConnectors_GetPackages. It yields an IList instead of an
            /// IEnumerable, so all rows are in the list when the task completes.
            /// </summary>
            public System.Threading.Tasks.Task<System.Collections.Generic.IList<Tables.NpmConnectorPackages>> NpmConnectors_GetPackagesAsync(int? Connector_Id, string IncludeName_Csv, string ExcludeName_Csv, System.DateTime? ModifiedAfter_Date, int? MaxResults_Count)
            {
                // Identical parameter list to the synchronous version. The filter semantics of
                // null values are decided by the procedure.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Connector_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Connector_Id),
                    new Privobex.Data.GenericDbParameter("@IncludeName_Csv", System.Data.DbType.String, -1, System.Data.ParameterDirection.Input, IncludeName_Csv),
                    new Privobex.Data.GenericDbParameter("@ExcludeName_Csv", System.Data.DbType.String, -1, System.Data.ParameterDirection.Input, ExcludeName_Csv),
                    new Privobex.Data.GenericDbParameter("@ModifiedAfter_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, ModifiedAfter_Date),
                    new Privobex.Data.GenericDbParameter("@MaxResults_Count", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, MaxResults_Count),
                };
                // ExecuteTableAsync supplies the materialized list typed as NpmConnectorPackages.
                return base.ExecuteTableAsync<Tables.NpmConnectorPackages>("NpmConnectors_GetPackages", _args);
            }
            /// <summary>
            /// Searches a connector's packages by a single search term with the same date cutoff
            /// and result cap as NpmConnectors_GetPackages, returning the same row type.
            /// </summary>
            public System.Collections.Generic.IEnumerable<Tables.NpmConnectorPackages> NpmConnectors_SearchPackages(int? Connector_Id, string SearchTerm_Text, System.DateTime? ModifiedAfter_Date, int? MaxResults_Count)
            {
                // The search term is AnsiString with size -1, so it is sent as non-Unicode text of
                // unfixed declared length.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Connector_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Connector_Id),
                    new Privobex.Data.GenericDbParameter("@SearchTerm_Text", System.Data.DbType.AnsiString, -1, System.Data.ParameterDirection.Input, SearchTerm_Text),
                    new Privobex.Data.GenericDbParameter("@ModifiedAfter_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, ModifiedAfter_Date),
                    new Privobex.Data.GenericDbParameter("@MaxResults_Count", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, MaxResults_Count),
                };
                // Rows come back through EnumerateTable under the same iteration caveat as
                // NpmConnectors_GetPackages.
                return base.EnumerateTable<Tables.NpmConnectorPackages>("NpmConnectors_SearchPackages", _args);
            }
            /// <summary>
            /// Asynchronous twin of NpmConnectors_SearchPackages, returning a materialized list.
            /// </summary>
            public System.Threading.Tasks.Task<System.Collections.Generic.IList<Tables.NpmConnectorPackages>> NpmConnectors_SearchPackagesAsync(int? Connector_Id, string SearchTerm_Text, System.DateTime? ModifiedAfter_Date, int? MaxResults_Count)
            {
                // Mirrors the synchronous array; keep the two in step when changing the search
                // parameters.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Connector_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Connector_Id),
                    new Privobex.Data.GenericDbParameter("@SearchTerm_Text", System.Data.DbType.AnsiString, -1, System.Data.ParameterDirection.Input, SearchTerm_Text),
                    new Privobex.Data.GenericDbParameter("@ModifiedAfter_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, ModifiedAfter_Date),
                    new Privobex.Data.GenericDbParameter("@MaxResults_Count", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, MaxResults_Count),
                };
                // Calls the same NpmConnectors_SearchPackages procedure through ExecuteTableAsync.
                return base.ExecuteTableAsync<Tables.NpmConnectorPackages>("NpmConnectors_SearchPackages", _args);
            }
            /// <summary>
            /// Returns every package version row for one feed as NpmPackages_AllVersions, with no
            /// paging or filter parameters.
            /// </summary>
            public System.Collections.Generic.IEnumerable<Tables.NpmPackages_AllVersions> NpmFeeds_GetAllPackageVersions(int? Feed_Id)
            {
                // The feed id is the only input, so the size of the result depends entirely on the
                // feed's contents.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                };
                // Streamed or buffered according to EnumerateTable, like the other synchronous row
                // methods.
                return base.EnumerateTable<Tables.NpmPackages_AllVersions>("NpmFeeds_GetAllPackageVersions", _args);
            }
            /// <summary>
            /// Asynchronous twin that gathers all version rows of the feed into an IList.
            /// </summary>
            public System.Threading.Tasks.Task<System.Collections.Generic.IList<Tables.NpmPackages_AllVersions>> NpmFeeds_GetAllPackageVersionsAsync(int? Feed_Id)
            {
                // Single feed parameter, matching the synchronous method.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                };
                // Row type NpmPackages_AllVersions must match the columns the procedure returns.
                return base.ExecuteTableAsync<Tables.NpmPackages_AllVersions>("NpmFeeds_GetAllPackageVersions", _args);
            }
            /// <summary>
            /// Looks up one connector package by feed, name and version. Name and version are
            /// Unicode String here, whereas NpmConnectors_CreateOrUpdatePackage sends them as
            /// AnsiString.
            /// </summary>
            public Tables.NpmConnectorPackages NpmFeeds_GetConnectorPackage(int? Feed_Id, string Package_Name, string Package_Version)
            {
                // Three input parameters; the procedure decides how the feed id relates to a
                // connector.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name),
                    new Privobex.Data.GenericDbParameter("@Package_Version", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Version),
                };
                // FirstOrDefault takes the first row and stops. When the procedure returns no rows
                // the result is the type's default value, and any rows after the first are
                // ignored.
                return base.EnumerateTable<Tables.NpmConnectorPackages>("NpmFeeds_GetConnectorPackage", _args)
                    .FirstOrDefault();
            }
            /// <summary>
            /// Asynchronous version of the single-package lookup. It is marked async because it has
            /// to post-process the list before returning.
            /// </summary>
            public async System.Threading.Tasks.Task<Tables.NpmConnectorPackages> NpmFeeds_GetConnectorPackageAsync(int? Feed_Id, string Package_Name, string Package_Version)
            {
                // Same three parameters as the synchronous lookup.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name),
                    new Privobex.Data.GenericDbParameter("@Package_Version", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Version),
                };
                // Awaits the full list, then keeps its first element or the default when the list
                // is empty. ConfigureAwait(false) lets the continuation run without the captured
                // synchronization context.
                return (await base.ExecuteTableAsync<Tables.NpmConnectorPackages>("NpmFeeds_GetConnectorPackage", _args).ConfigureAwait(false))
                    .FirstOrDefault();
            }
            /// <summary>
            /// Returns the latest version rows for a feed. The optional Since_Date defaults to null
            /// and is passed straight through as a DateTime parameter.
            /// </summary>
            public System.Collections.Generic.IEnumerable<Tables.NpmPackages_Latest> NpmFeeds_GetLatestPackageVersions(int? Feed_Id, System.DateTime? Since_Date = null)
            {
                // How a null Since_Date is treated (all packages or none) is determined inside the
                // procedure.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Since_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, Since_Date),
                };
                // Rows are typed as NpmPackages_Latest through EnumerateTable.
                return base.EnumerateTable<Tables.NpmPackages_Latest>("NpmFeeds_GetLatestPackageVersions", _args);
            }
            /// <summary>
            /// Asynchronous twin of NpmFeeds_GetLatestPackageVersions with the same optional date.
            /// </summary>
            public System.Threading.Tasks.Task<System.Collections.Generic.IList<Tables.NpmPackages_Latest>> NpmFeeds_GetLatestPackageVersionsAsync(int? Feed_Id, System.DateTime? Since_Date = null)
            {
                // Keep the default of null on Since_Date consistent with the synchronous
                // signature.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Since_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, Since_Date),
                };
                // Returns the materialized IList from ExecuteTableAsync.
                return base.ExecuteTableAsync<Tables.NpmPackages_Latest>("NpmFeeds_GetLatestPackageVersions", _args);
            }
            /// <summary>
            /// Points a tag at a version for a package and scope within a feed by calling
            /// NpmFeeds_SetTagVersion.
            /// </summary>
            public void NpmFeeds_SetTagVersion(int? Feed_Id, string Package_Name, string Scope_Name, string Tag_Name, string Tag_Version)
            {
                // Name and tag are Unicode String while scope and version are AnsiString, all with
                // size 200. Switching a type here changes how the text is sent, not just its
                // length.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name),
                    new Privobex.Data.GenericDbParameter("@Scope_Name", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Scope_Name),
                    new Privobex.Data.GenericDbParameter("@Tag_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Tag_Name),
                    new Privobex.Data.GenericDbParameter("@Tag_Version", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Tag_Version),
                };
                // No result is read back.
                base.ExecuteNonQuery("NpmFeeds_SetTagVersion", _args);
            }
            /// <summary>
            /// Asynchronous twin of NpmFeeds_SetTagVersion, returning the executor's task
            /// unawaited.
            /// </summary>
            public System.Threading.Tasks.Task NpmFeeds_SetTagVersionAsync(int? Feed_Id, string Package_Name, string Scope_Name, string Tag_Name, string Tag_Version)
            {
                // Same five parameters with the same mix of Unicode and ANSI types as the
                // synchronous method.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name),
                    new Privobex.Data.GenericDbParameter("@Scope_Name", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Scope_Name),
                    new Privobex.Data.GenericDbParameter("@Tag_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Tag_Name),
                    new Privobex.Data.GenericDbParameter("@Tag_Version", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Tag_Version),
                };
                // Completion or failure surfaces through the returned task.
                return base.ExecuteNonQueryAsync("NpmFeeds_SetTagVersion", _args);
            }
            /// <summary>
            /// Creates or updates an npm package version record with its PackageJson_Bytes, publish
            /// date, tag, hash bytes, cached indicator and size, all in one call to
            /// NpmPackages_CreateOrUpdatePackage.
            /// </summary>
            public void NpmPackages_CreateOrUpdatePackage(int? Feed_Id, string Package_Name, string Scope_Name, string Version_Text, byte[] PackageJson_Bytes, System.DateTime? Published_Date, string Tag_Name, byte[] PackageHash_Bytes, Privobex.Data.YNIndicator? Cached_Indicator, long? Package_Size)
            {
                // Ten input parameters, in the same order as the method's arguments. The hash
                // bytes have a declared size of 20, while the JSON payload uses -1.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name),
                    new Privobex.Data.GenericDbParameter("@Scope_Name", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Scope_Name),
                    new Privobex.Data.GenericDbParameter("@Version_Text", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Version_Text),
                    new Privobex.Data.GenericDbParameter("@PackageJson_Bytes", System.Data.DbType.Binary, -1, System.Data.ParameterDirection.Input, PackageJson_Bytes),
                    new Privobex.Data.GenericDbParameter("@Published_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, Published_Date),
                    new Privobex.Data.GenericDbParameter("@Tag_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Tag_Name),
                    new Privobex.Data.GenericDbParameter("@PackageHash_Bytes", System.Data.DbType.Binary, 20, System.Data.ParameterDirection.Input, PackageHash_Bytes),
                    new Privobex.Data.GenericDbParameter("@Cached_Indicator", System.Data.DbType.AnsiStringFixedLength, 1, System.Data.ParameterDirection.Input, Cached_Indicator.HasValue ? Cached_Indicator.ToString() : null),
                    new Privobex.Data.GenericDbParameter("@Package_Size", System.Data.DbType.Int64, 0, System.Data.ParameterDirection.Input, Package_Size),
                };
                // The write completes synchronously and nothing comes back to the caller.
                base.ExecuteNonQuery("NpmPackages_CreateOrUpdatePackage", _args);
            }
            /// <summary>
            /// Asynchronous twin of NpmPackages_CreateOrUpdatePackage with the same ten arguments.
            /// </summary>
            public System.Threading.Tasks.Task NpmPackages_CreateOrUpdatePackageAsync(int? Feed_Id, string Package_Name, string Scope_Name, string Version_Text, byte[] PackageJson_Bytes, System.DateTime? Published_Date, string Tag_Name, byte[] PackageHash_Bytes, Privobex.Data.YNIndicator? Cached_Indicator, long? Package_Size)
            {
                // Must mirror the synchronous array exactly, including the Cached_Indicator
                // conversion and the Int64 size.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name),
                    new Privobex.Data.GenericDbParameter("@Scope_Name", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Scope_Name),
                    new Privobex.Data.GenericDbParameter("@Version_Text", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Version_Text),
                    new Privobex.Data.GenericDbParameter("@PackageJson_Bytes", System.Data.DbType.Binary, -1, System.Data.ParameterDirection.Input, PackageJson_Bytes),
                    new Privobex.Data.GenericDbParameter("@Published_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, Published_Date),
                    new Privobex.Data.GenericDbParameter("@Tag_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Tag_Name),
                    new Privobex.Data.GenericDbParameter("@PackageHash_Bytes", System.Data.DbType.Binary, 20, System.Data.ParameterDirection.Input, PackageHash_Bytes),
                    new Privobex.Data.GenericDbParameter("@Cached_Indicator", System.Data.DbType.AnsiStringFixedLength, 1, System.Data.ParameterDirection.Input, Cached_Indicator.HasValue ? Cached_Indicator.ToString() : null),
                    new Privobex.Data.GenericDbParameter("@Package_Size", System.Data.DbType.Int64, 0, System.Data.ParameterDirection.Input, Package_Size),
                };
                // Returns the executor's task directly.
                return base.ExecuteNonQueryAsync("NpmPackages_CreateOrUpdatePackage", _args);
            }
            /// <summary>
            /// Deletes one package version identified by feed, name, scope and version text by
            /// calling NpmPackages_DeletePackage.
            /// </summary>
            public void NpmPackages_DeletePackage(int? Feed_Id, string Package_Name, string Scope_Name, string Version_Text)
            {
                // The four identifying values use the same types and sizes as in
                // NpmPackages_CreateOrUpdatePackage, so one set of values addresses the same
                // record in both calls.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name),
                    new Privobex.Data.GenericDbParameter("@Scope_Name", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Scope_Name),
                    new Privobex.Data.GenericDbParameter("@Version_Text", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Version_Text),
                };
                // No count of deleted rows is returned.
                base.ExecuteNonQuery("NpmPackages_DeletePackage", _args);
            }
            /// <summary>
            /// Asynchronous twin of NpmPackages_DeletePackage.
            /// </summary>
            public System.Threading.Tasks.Task NpmPackages_DeletePackageAsync(int? Feed_Id, string Package_Name, string Scope_Name, string Version_Text)
            {
                // Same four identifying parameters as the synchronous delete.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name),
                    new Privobex.Data.GenericDbParameter("@Scope_Name", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Scope_Name),
                    new Privobex.Data.GenericDbParameter("@Version_Text", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Version_Text),
                };
                // The returned task completes when the executor does.
                return base.ExecuteNonQueryAsync("NpmPackages_DeletePackage", _args);
            }
            /// <summary>
            /// Fetches one package together with its versions and tags from a single procedure call
            /// that returns three result sets, and packs them into a
            /// DB.Outputs.NpmPackages_GetPackage.
            /// </summary>
            public DB.Outputs.NpmPackages_GetPackage NpmPackages_GetPackage(int? Feed_Id, string Package_Name, string Scope_Name)
            {
                // Identifies the package by feed, name and scope only, with no version, so all
                // versions come back.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name),
                    new Privobex.Data.GenericDbParameter("@Scope_Name", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Scope_Name),
                };
                // The output object is created before execution and filled one result set at a
                // time.
                var __result = new DB.Outputs.NpmPackages_GetPackage();
                // Execute returns a reader wrapper instead of typed rows. The using block disposes
                // it once all sets are read, and the result is returned after disposal.
                using (var __r = base.Execute("NpmPackages_GetPackage", _args))
                {
                    // ToList reads the whole first result set into memory before the reader moves
                    // on. Once NextResult runs, rows of the earlier set can no longer be read.
                    __result.NpmPackages = Privobex.Data.StrongDataReader.Read<Tables.NpmPackages>(__r).ToList();
                    // Advances to the second result set. The order packages, versions, tags must
                    // match the order in which the procedure emits its SELECTs; a mismatch maps
                    // columns onto the wrong row type.
                    __r.Reader.NextResult();
                    // Second set, materialized as NpmPackageVersions rows.
                    __result.NpmPackageVersions = Privobex.Data.StrongDataReader.Read<Tables.NpmPackageVersions>(__r).ToList();
                    // Advances to the third result set.
                    __r.Reader.NextResult();
                    // Third set, materialized as NpmPackageTags rows.
                    __result.NpmPackageTags = Privobex.Data.StrongDataReader.Read<Tables.NpmPackageTags>(__r).ToList();
                    // Moves the reader past the tag set before the using block disposes it.
                    __r.Reader.NextResult();
                }return __result;
            }
            /// <summary>
            /// Asynchronous version of the three-result-set package lookup. It follows the same
            /// read order but uses the reader's async methods.
            /// </summary>
            public async System.Threading.Tasks.Task<DB.Outputs.NpmPackages_GetPackage> NpmPackages_GetPackageAsync(int? Feed_Id, string Package_Name, string Scope_Name)
            {
                // Same three identifying parameters as the synchronous lookup.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name),
                    new Privobex.Data.GenericDbParameter("@Scope_Name", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Scope_Name),
                };
                // Output object filled set by set, as in the synchronous method.
                var __result = new DB.Outputs.NpmPackages_GetPackage();
                // ExecuteAsync's reader wrapper is disposed by the using block after all three
                // sets have been read.
                using (var __r = await base.ExecuteAsync("NpmPackages_GetPackage", _args).ConfigureAwait(false))
                {
                    // ReadAllAsync returns the first set's rows as a finished list, so nothing
                    // remains pending when the reader advances.
                    __result.NpmPackages = (await Privobex.Data.StrongDataReader.ReadAllAsync<Tables.NpmPackages>(__r).ConfigureAwait(false));
                // NextResultAsync moves to the versions set. Reading it before this call completes
                // would return rows of the wrong shape.
                await __r.Reader.NextResultAsync().ConfigureAwait(false);
                    // Versions set read in full.
                    __result.NpmPackageVersions = (await Privobex.Data.StrongDataReader.ReadAllAsync<Tables.NpmPackageVersions>(__r).ConfigureAwait(false));
                // Advances to the tags set.
                await __r.Reader.NextResultAsync().ConfigureAwait(false);
                    // Tags set read in full.
                    __result.NpmPackageTags = (await Privobex.Data.StrongDataReader.ReadAllAsync<Tables.NpmPackageTags>(__r).ConfigureAwait(false));
                // Final advance past the tags set, mirroring the synchronous method.
                await __r.Reader.NextResultAsync().ConfigureAwait(false);
                }return __result;
            }
            /// <summary>
            /// Calls NpmPackages_IncrementDownloadCount for one package version identified by feed,
            /// name, scope and version text.
            /// </summary>
            public void NpmPackages_IncrementDownloadCount(int? Feed_Id, string Package_Name, string Scope_Name, string Version_Text)
            {
                // Same identifying parameters, types and sizes as NpmPackages_DeletePackage.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name),
                    new Privobex.Data.GenericDbParameter("@Scope_Name", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Scope_Name),
                    new Privobex.Data.GenericDbParameter("@Version_Text", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Version_Text),
                };
                // The updated count is not read back.
                base.ExecuteNonQuery("NpmPackages_IncrementDownloadCount", _args);
            }
            /// <summary>
            /// Asynchronous twin of NpmPackages_IncrementDownloadCount.
            /// </summary>
            public System.Threading.Tasks.Task NpmPackages_IncrementDownloadCountAsync(int? Feed_Id, string Package_Name, string Scope_Name, string Version_Text)
            {
                // Mirrors the synchronous array; keep types and sizes identical in both.
                var _args = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name),
                    new Privobex.Data.GenericDbParameter("@Scope_Name", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Scope_Name),
                    new Privobex.Data.GenericDbParameter("@Version_Text", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Version_Text),
                };
                // Returns the executor's task; whether the increment succeeded is known only when
                // it completes.
                return base.ExecuteNonQueryAsync("NpmPackages_IncrementDownloadCount", _args);
            }
        }
    }
}
