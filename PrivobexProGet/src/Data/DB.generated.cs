/*
 * Wraps a group of feed-related stored procedures in typed methods on the database context. Most
 * come as a blocking and an awaitable pair that share one procedure name and parameter list. Each
 * method builds an array of GenericDbParameter entries (name, database type, size, direction,
 * value) and passes it with the procedure name to an inherited execute helper. Single-table
 * results come back through EnumerateTable or ExecuteTableAsync. Methods that return several
 * tables read the reader's result sets one after another, in a fixed order, into a DB.Outputs
 * object. Nullable YNIndicator arguments are converted to text before they are sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Privobex.Data;
namespace Privobex.ProGet.Data
{
	public static partial class DB
	{
		public sealed partial class Context : ProGetDatabaseContext
		{
			public System.Threading.Tasks.Task<int?> Feeds_CreateFeedAsync(string Feed_Name, string FeedType_Name, int? Feed_Id = null)
			{
				// Parameter names carry the "@" prefix and must match the procedure's declared
				// parameter names, because that is how the values are bound.
				var prms = new []
				{
					new GenericDbParameter("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name),
					new GenericDbParameter("@FeedType_Name", DbType.AnsiString, 20, ParameterDirection.Input, FeedType_Name),
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Feed_Id)
				};

				return this.ExecuteScalarAsync<int?>(
					"Feeds_CreateFeed",
					prms,
					2
				);
			}

			/// <summary>
			/// Blocking delete keyed only by feed id; nothing comes back to the caller, so a
			/// missing id is not reported here.
			/// </summary>
			public void Feeds_DeleteFeed(int? Feed_Id)
			{
				// Int32 parameters pass size 0 throughout this class because an integer has a
				// fixed width; only string and binary parameters carry a real length.
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id)
				};

				base.ExecuteNonQuery(
					"Feeds_DeleteFeed",
					prms
				);
			}

			/// <summary>
			/// Returns the helper's task directly instead of awaiting it inside an async method.
			/// The delete is only known to have finished once the caller awaits the returned task.
			/// </summary>
			public System.Threading.Tasks.Task Feeds_DeleteFeedAsync(int? Feed_Id)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id)
				};

				return this.ExecuteNonQueryAsync(
					"Feeds_DeleteFeed",
					prms
				);
			}

			/// <summary>
			/// Both ids are sent, so the procedure receives the feed and the connector as a pair
			/// rather than either one alone.
			/// </summary>
			public void Feeds_DeleteFeedConnector(int? Feed_Id, int? Connector_Id)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
					new GenericDbParameter("@Connector_Id", DbType.Int32, 0, ParameterDirection.Input, Connector_Id)
				};

				base.ExecuteNonQuery(
					"Feeds_DeleteFeedConnector",
					prms
				);
			}

			/// <summary>
			/// Awaitable form of the connector removal, with the same two Input parameters; the
			/// task is handed straight back to the caller.
			/// </summary>
			public System.Threading.Tasks.Task Feeds_DeleteFeedConnectorAsync(int? Feed_Id, int? Connector_Id)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
					new GenericDbParameter("@Connector_Id", DbType.Int32, 0, ParameterDirection.Input, Connector_Id)
				};

				return this.ExecuteNonQueryAsync(
					"Feeds_DeleteFeedConnector",
					prms
				);
			}

			/// <summary>
			/// Uses the same single-id parameter shape as Feeds_DeleteFeed but names a different
			/// procedure, so only the procedure name tells the two calls apart.
			/// </summary>
			public void Feeds_DeleteSyncSettings(int? Feed_Id)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id)
				};

				base.ExecuteNonQuery(
					"Feeds_DeleteSyncSettings",
					prms
				);
			}

			/// <summary>
			/// Awaitable twin of Feeds_DeleteSyncSettings; the returned task must be awaited to see
			/// failures raised by the procedure.
			/// </summary>
			public System.Threading.Tasks.Task Feeds_DeleteSyncSettingsAsync(int? Feed_Id)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id)
				};

				return this.ExecuteNonQueryAsync(
					"Feeds_DeleteSyncSettings",
					prms
				);
			}

			/// <summary>
			/// Takes the feed id and the vulnerability source id together, mirroring the connector
			/// pair above.
			/// </summary>
			public void Feeds_DeleteVulnerabilitySource(int? Feed_Id, int? VulnerabilitySource_Id)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
					new GenericDbParameter("@VulnerabilitySource_Id", DbType.Int32, 0, ParameterDirection.Input, VulnerabilitySource_Id)
				};

				base.ExecuteNonQuery(
					"Feeds_DeleteVulnerabilitySource",
					prms
				);
			}

			/// <summary>
			/// Awaitable twin that returns the non-query task without awaiting it.
			/// </summary>
			public System.Threading.Tasks.Task Feeds_DeleteVulnerabilitySourceAsync(int? Feed_Id, int? VulnerabilitySource_Id)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
					new GenericDbParameter("@VulnerabilitySource_Id", DbType.Int32, 0, ParameterDirection.Input, VulnerabilitySource_Id)
				};

				return this.ExecuteNonQueryAsync(
					"Feeds_DeleteVulnerabilitySource",
					prms
				);
			}

			/// <summary>
			/// The procedure returns four result sets, and they are read strictly in this order:
			/// adapters, access rules, connectors, then filters. Each typed read must line up with
			/// the set the reader is positioned on. Reordering the reads, or dropping a NextResult
			/// call, would map one set's rows onto another table type.
			/// </summary>
			public DB.Outputs.Feeds_GetExtendedConfiguration Feeds_GetExtendedConfiguration(int? Feed_Id)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id)
				};

				// The outputs object is created before execution, so its properties are only
				// populated by the reads inside the using block.
				var outputs = new DB.Outputs.Feeds_GetExtendedConfiguration();
				// The results object is disposed when the block ends. That is why every set is
				// copied into a list with ToList before the block closes, rather than left as a
				// lazy sequence over a closed reader.
				using (var results = base.Execute(
					"Feeds_GetExtendedConfiguration",
					prms
				))
				{
					outputs.FeedAdapters = StrongDataReader.Read<Privobex.ProGet.Data.Tables.FeedAdapters>(results).ToList();
					// NextResult moves the reader from the first set to the second; without it,
					// the next Read would see the adapter rows again or nothing at all.
					results.Reader.NextResult();
					outputs.FeedPackageAccessRules = StrongDataReader.Read<Privobex.ProGet.Data.Tables.FeedPackageAccessRules>(results).ToList();
					results.Reader.NextResult();
					outputs.Connectors = StrongDataReader.Read<Privobex.ProGet.Data.Tables.Connectors>(results).ToList();
					results.Reader.NextResult();
					outputs.FeedPackageFilters = StrongDataReader.Read<Privobex.ProGet.Data.Tables.FeedPackageFilters>(results).ToList();
					// Advances past the fourth and final set, so the reader is left beyond all the
					// sets it has consumed before it is disposed.
					results.Reader.NextResult();
				}
				return outputs;
			}

			/// <summary>
			/// Awaitable version of the four-set read. Each ReadAllAsync finishes before
			/// NextResultAsync is awaited, keeping the same strict set order as the blocking
			/// method. ConfigureAwait(false) lets continuations run without returning to the
			/// caller's synchronization context.
			/// </summary>
			public async System.Threading.Tasks.Task<DB.Outputs.Feeds_GetExtendedConfiguration> Feeds_GetExtendedConfigurationAsync(int? Feed_Id)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id)
				};

				var outputs = new DB.Outputs.Feeds_GetExtendedConfiguration();
				using (var results = await this.ExecuteAsync(
					"Feeds_GetExtendedConfiguration",
					prms
				)
				.ConfigureAwait(false))
				{
					// ReadAllAsync is awaited and stored directly, so unlike the blocking path no
					// ToList call is needed here.
					outputs.FeedAdapters = await StrongDataReader.ReadAllAsync<Privobex.ProGet.Data.Tables.FeedAdapters>(results).ConfigureAwait(false);
					await results.Reader.NextResultAsync().ConfigureAwait(false);
					outputs.FeedPackageAccessRules = await StrongDataReader.ReadAllAsync<Privobex.ProGet.Data.Tables.FeedPackageAccessRules>(results).ConfigureAwait(false);
					await results.Reader.NextResultAsync().ConfigureAwait(false);
					outputs.Connectors = await StrongDataReader.ReadAllAsync<Privobex.ProGet.Data.Tables.Connectors>(results).ConfigureAwait(false);
					await results.Reader.NextResultAsync().ConfigureAwait(false);
					outputs.FeedPackageFilters = await StrongDataReader.ReadAllAsync<Privobex.ProGet.Data.Tables.FeedPackageFilters>(results).ConfigureAwait(false);
					await results.Reader.NextResultAsync().ConfigureAwait(false);
				}
				return outputs;
			}

			/// <summary>
			/// Both lookup keys are always sent, each null when omitted; how the procedure resolves
			/// them lies in the procedure itself. FirstOrDefault keeps only the first row, so when
			/// no row matches, the default value for Tables.Feeds is returned instead of an
			/// exception.
			/// </summary>
			public Tables.Feeds Feeds_GetFeed(int? Feed_Id = null, string Feed_Name = null)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
					new GenericDbParameter("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name)
				};

				return this.EnumerateTable<Tables.Feeds>(
					"Feeds_GetFeed",
					prms
				).FirstOrDefault();
			}

			/// <summary>
			/// Materializes the table with ExecuteTableAsync and then takes its first row, so a
			/// lookup with no match yields the default value rather than throwing.
			/// </summary>
			public async System.Threading.Tasks.Task<Tables.Feeds> Feeds_GetFeedAsync(int? Feed_Id = null, string Feed_Name = null)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
					new GenericDbParameter("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name)
				};

				return (await this.ExecuteTableAsync<Tables.Feeds>(
					"Feeds_GetFeed",
					prms
				)
				.ConfigureAwait(false)).FirstOrDefault();
			}

			/// <summary>
			/// Returns the sequence from EnumerateTable as is, while the async twin below returns
			/// an IList. Callers of this blocking form get an IEnumerable and should not assume it
			/// supports indexing.
			/// </summary>
			public IEnumerable<Tables.FeedConnectors_Extended> Feeds_GetFeedConnectors(int? Feed_Id = null, string Feed_Name = null)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
					new GenericDbParameter("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name)
				};

				return this.EnumerateTable<Tables.FeedConnectors_Extended>(
					"Feeds_GetFeedConnectors",
					prms
				);
			}

			/// <summary>
			/// Returns the helper's task directly; the list it completes with is what callers index
			/// or count.
			/// </summary>
			public System.Threading.Tasks.Task<IList<Tables.FeedConnectors_Extended>> Feeds_GetFeedConnectorsAsync(int? Feed_Id = null, string Feed_Name = null)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
					new GenericDbParameter("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name)
				};

				return this.ExecuteTableAsync<Tables.FeedConnectors_Extended>(
					"Feeds_GetFeedConnectors",
					prms
				);
			}

			/// <summary>
			/// The indicator is sent as its enum text in a one-character, fixed-length ANSI
			/// parameter. A null argument stays null through ?.ToString(), so the procedure
			/// receives no indicator value at all.
			/// </summary>
			public IEnumerable<Tables.Feeds> Feeds_GetFeeds(YNIndicator? IncludeInactive_Indicator)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@IncludeInactive_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, IncludeInactive_Indicator?.ToString())
				};

				return this.EnumerateTable<Tables.Feeds>(
					"Feeds_GetFeeds",
					prms
				);
			}

			/// <summary>
			/// Awaitable twin using the same one-character indicator conversion; it completes with
			/// an IList of feed rows.
			/// </summary>
			public System.Threading.Tasks.Task<IList<Tables.Feeds>> Feeds_GetFeedsAsync(YNIndicator? IncludeInactive_Indicator)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@IncludeInactive_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, IncludeInactive_Indicator?.ToString())
				};

				return this.ExecuteTableAsync<Tables.Feeds>(
					"Feeds_GetFeeds",
					prms
				);
			}

			/// <summary>
			/// Two result sets are read in order: feed rows first, then extended connector rows.
			/// Both are copied to lists before the reader is disposed.
			/// </summary>
			public DB.Outputs.Feeds_GetMavenFeed Feeds_GetMavenFeed(int? Feed_Id = null, string Feed_Name = null)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
					new GenericDbParameter("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name)
				};

				var outputs = new DB.Outputs.Feeds_GetMavenFeed();
				using (var results = base.Execute(
					"Feeds_GetMavenFeed",
					prms
				))
				{
					outputs.Feeds = StrongDataReader.Read<Privobex.ProGet.Data.Tables.Feeds>(results).ToList();
					results.Reader.NextResult();
					outputs.FeedConnectors_Extended = StrongDataReader.Read<Privobex.ProGet.Data.Tables.FeedConnectors_Extended>(results).ToList();
					results.Reader.NextResult();
				}
				return outputs;
			}

			/// <summary>
			/// Awaitable Maven read. The two sets are consumed in the same order as the blocking
			/// version, with NextResultAsync between them.
			/// </summary>
			public async System.Threading.Tasks.Task<DB.Outputs.Feeds_GetMavenFeed> Feeds_GetMavenFeedAsync(int? Feed_Id = null, string Feed_Name = null)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
					new GenericDbParameter("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name)
				};

				var outputs = new DB.Outputs.Feeds_GetMavenFeed();
				using (var results = await this.ExecuteAsync(
					"Feeds_GetMavenFeed",
					prms
				)
				.ConfigureAwait(false))
				{
					outputs.Feeds = await StrongDataReader.ReadAllAsync<Privobex.ProGet.Data.Tables.Feeds>(results).ConfigureAwait(false);
					await results.Reader.NextResultAsync().ConfigureAwait(false);
					outputs.FeedConnectors_Extended = await StrongDataReader.ReadAllAsync<Privobex.ProGet.Data.Tables.FeedConnectors_Extended>(results).ConfigureAwait(false);
					await results.Reader.NextResultAsync().ConfigureAwait(false);
				}
				return outputs;
			}

			/// <summary>
			/// Has the same two-set layout as the Maven method (feeds, then extended connectors)
			/// but calls its own procedure and fills its own DB.Outputs type.
			/// </summary>
			public DB.Outputs.Feeds_GetNpmFeed Feeds_GetNpmFeed(int? Feed_Id = null, string Feed_Name = null)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
					new GenericDbParameter("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name)
				};

				var outputs = new DB.Outputs.Feeds_GetNpmFeed();
				using (var results = base.Execute(
					"Feeds_GetNpmFeed",
					prms
				))
				{
					outputs.Feeds = StrongDataReader.Read<Privobex.ProGet.Data.Tables.Feeds>(results).ToList();
					results.Reader.NextResult();
					outputs.FeedConnectors_Extended = StrongDataReader.Read<Privobex.ProGet.Data.Tables.FeedConnectors_Extended>(results).ToList();
					results.Reader.NextResult();
				}
				return outputs;
			}

			/// <summary>
			/// Awaitable npm read; the set order must stay feeds first and connectors second.
			/// </summary>
			public async System.Threading.Tasks.Task<DB.Outputs.Feeds_GetNpmFeed> Feeds_GetNpmFeedAsync(int? Feed_Id = null, string Feed_Name = null)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
					new GenericDbParameter("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name)
				};

				var outputs = new DB.Outputs.Feeds_GetNpmFeed();
				using (var results = await this.ExecuteAsync(
					"Feeds_GetNpmFeed",
					prms
				)
				.ConfigureAwait(false))
				{
					outputs.Feeds = await StrongDataReader.ReadAllAsync<Privobex.ProGet.Data.Tables.Feeds>(results).ConfigureAwait(false);
					await results.Reader.NextResultAsync().ConfigureAwait(false);
					outputs.FeedConnectors_Extended = await StrongDataReader.ReadAllAsync<Privobex.ProGet.Data.Tables.FeedConnectors_Extended>(results).ConfigureAwait(false);
					await results.Reader.NextResultAsync().ConfigureAwait(false);
				}
				return outputs;
			}

			/// <summary>
			/// The first set maps to NuGetFeeds_Extended rather than plain Feeds, so this
			/// procedure's first set must supply that type's columns; extended connectors follow as
			/// the second set.
			/// </summary>
			public DB.Outputs.Feeds_GetNuGetFeed Feeds_GetNuGetFeed(int? Feed_Id = null, string Feed_Name = null)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
					new GenericDbParameter("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name)
				};

				var outputs = new DB.Outputs.Feeds_GetNuGetFeed();
				using (var results = base.Execute(
					"Feeds_GetNuGetFeed",
					prms
				))
				{
					outputs.NuGetFeeds_Extended = StrongDataReader.Read<Privobex.ProGet.Data.Tables.NuGetFeeds_Extended>(results).ToList();
					results.Reader.NextResult();
					outputs.FeedConnectors_Extended = StrongDataReader.Read<Privobex.ProGet.Data.Tables.FeedConnectors_Extended>(results).ToList();
					results.Reader.NextResult();
				}
				return outputs;
			}

			/// <summary>
			/// Awaitable NuGet read, with the same set order as the blocking method.
			/// </summary>
			public async System.Threading.Tasks.Task<DB.Outputs.Feeds_GetNuGetFeed> Feeds_GetNuGetFeedAsync(int? Feed_Id = null, string Feed_Name = null)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
					new GenericDbParameter("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name)
				};

				var outputs = new DB.Outputs.Feeds_GetNuGetFeed();
				using (var results = await this.ExecuteAsync(
					"Feeds_GetNuGetFeed",
					prms
				)
				.ConfigureAwait(false))
				{
					outputs.NuGetFeeds_Extended = await StrongDataReader.ReadAllAsync<Privobex.ProGet.Data.Tables.NuGetFeeds_Extended>(results).ConfigureAwait(false);
					await results.Reader.NextResultAsync().ConfigureAwait(false);
					outputs.FeedConnectors_Extended = await StrongDataReader.ReadAllAsync<Privobex.ProGet.Data.Tables.FeedConnectors_Extended>(results).ConfigureAwait(false);
					await results.Reader.NextResultAsync().ConfigureAwait(false);
				}
				return outputs;
			}

			/// <summary>
			/// Takes no arguments, but an empty parameter array is still passed, so the execute
			/// helper always receives an array and never null.
			/// </summary>
			public DB.Outputs.Feeds_GetSyncFeeds Feeds_GetSyncFeeds()
			{
				var prms = new GenericDbParameter[]
				{
				};

				// Two sets are read: sync feed rows first, then extended NuGet feed rows. The two
				// lists are filled independently, so any matching between them by feed is left to
				// the caller.
				var outputs = new DB.Outputs.Feeds_GetSyncFeeds();
				using (var results = base.Execute(
					"Feeds_GetSyncFeeds",
					prms
				))
				{
					outputs.NuGetSyncFeeds = StrongDataReader.Read<Privobex.ProGet.Data.Tables.NuGetSyncFeeds>(results).ToList();
					results.Reader.NextResult();
					outputs.NuGetFeeds_Extended = StrongDataReader.Read<Privobex.ProGet.Data.Tables.NuGetFeeds_Extended>(results).ToList();
					results.Reader.NextResult();
				}
				return outputs;
			}

			/// <summary>
			/// Awaitable version of the sync feed listing, with the same two-set order.
			/// </summary>
			public async System.Threading.Tasks.Task<DB.Outputs.Feeds_GetSyncFeeds> Feeds_GetSyncFeedsAsync()
			{
				var prms = new GenericDbParameter[]
				{
				};

				var outputs = new DB.Outputs.Feeds_GetSyncFeeds();
				using (var results = await this.ExecuteAsync(
					"Feeds_GetSyncFeeds",
					prms
				)
				.ConfigureAwait(false))
				{
					outputs.NuGetSyncFeeds = await StrongDataReader.ReadAllAsync<Privobex.ProGet.Data.Tables.NuGetSyncFeeds>(results).ConfigureAwait(false);
					await results.Reader.NextResultAsync().ConfigureAwait(false);
					outputs.NuGetFeeds_Extended = await StrongDataReader.ReadAllAsync<Privobex.ProGet.Data.Tables.NuGetFeeds_Extended>(results).ConfigureAwait(false);
					await results.Reader.NextResultAsync().ConfigureAwait(false);
				}
				return outputs;
			}

			/// <summary>
			/// Reads NuGetSyncFeeds rows for one feed and keeps only the first; when there are no
			/// sync settings, the default value is returned.
			/// </summary>
			public Tables.NuGetSyncFeeds Feeds_GetSyncSettings(int? Feed_Id)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id)
				};

				return this.EnumerateTable<Tables.NuGetSyncFeeds>(
					"Feeds_GetSyncSettings",
					prms
				).FirstOrDefault();
			}

			/// <summary>
			/// The whole table is awaited before FirstOrDefault runs, so extra rows are read and
			/// then dropped.
			/// </summary>
			public async System.Threading.Tasks.Task<Tables.NuGetSyncFeeds> Feeds_GetSyncSettingsAsync(int? Feed_Id)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id)
				};

				return (await this.ExecuteTableAsync<Tables.NuGetSyncFeeds>(
					"Feeds_GetSyncSettings",
					prms
				)
				.ConfigureAwait(false)).FirstOrDefault();
			}

			/// <summary>
			/// Returns the vulnerability sources for one feed as the sequence that EnumerateTable
			/// produces.
			/// </summary>
			public IEnumerable<Tables.VulnerabilitySources> Feeds_GetVulnerabilitySources(int? Feed_Id)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id)
				};

				return this.EnumerateTable<Tables.VulnerabilitySources>(
					"Feeds_GetVulnerabilitySources",
					prms
				);
			}

			/// <summary>
			/// Awaitable twin that completes with an IList of vulnerability source rows.
			/// </summary>
			public System.Threading.Tasks.Task<IList<Tables.VulnerabilitySources>> Feeds_GetVulnerabilitySourcesAsync(int? Feed_Id)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id)
				};

				return this.ExecuteTableAsync<Tables.VulnerabilitySources>(
					"Feeds_GetVulnerabilitySources",
					prms
				);
			}

			/// <summary>
			/// Every property parameter defaults to null and all twelve are always sent, so what a
			/// null means for each column is decided by the procedure. Description and package
			/// store XML pass size -1 instead of a character count, while paths are limited to 260
			/// characters and the sync URL to 250 ANSI characters. The sync token goes as binary of
			/// up to 200 bytes. AllowUnknownLicenses_Indicator2 is taken as a raw string, not a
			/// YNIndicator, and is sent as a variable-length one-character ANSI parameter rather
			/// than a fixed-length one.
			/// </summary>
			public void Feeds_SetFeedProperty(int? Feed_Id, string Feed_Name = null, string Feed_Description = null, YNIndicator? Active_Indicator = null, YNIndicator? Cache_Connectors_Indicator = null, string FeedType_Name = null, string DropPath_Text = null, string FeedPathOverride_Text = null, string PackageStoreConfiguration_Xml = null, byte[] SyncToken_Bytes = null, string SyncTarget_Url = null, string AllowUnknownLicenses_Indicator2 = null)
			{
				var prms = new GenericDbParameter[]
				{
					new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
					new GenericDbParameter("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name),
					new GenericDbParameter("@Feed_Description", DbType.String, -1, ParameterDirection.Input, Feed_Description),
					new GenericDbParameter("@Active_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Active_Indicator?.ToString()),
					new GenericDbParameter("@Cache_Connectors_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Cache_Connectors_Indicator?.ToString()),
					new GenericDbParameter("@FeedType_Name", DbType.AnsiString, 20, ParameterDirection.Input, FeedType_Name),
					new GenericDbParameter("@DropPath_Text", DbType.String, 260, ParameterDirection.Input, DropPath_Text),
					new GenericDbParameter("@FeedPathOverride_Text", DbType.String, 260, ParameterDirection.Input, FeedPathOverride_Text),
					new GenericDbParameter("@PackageStoreConfiguration_Xml", DbType.String, -1, ParameterDirection.Input, PackageStoreConfiguration_Xml),
					new GenericDbParameter("@SyncToken_Bytes", DbType.Binary, 200, ParameterDirection.Input, SyncToken_Bytes),
					new GenericDbParameter("@SyncTarget_Url", DbType.AnsiString, 250, ParameterDirection.Input, SyncTarget_Url),
					new GenericDbParameter("@AllowUnknownLicenses_Indicator2", DbType.AnsiString, 1, ParameterDirection.Input, AllowUnknownLicenses_Indicator2)
				};

				// Blocking call; the base helper's result is not passed back, so the caller cannot
				// tell from this method how many rows changed.
				base.ExecuteNonQuery(
					"Feeds_SetFeedProperty",
					prms
				);
			}

		}
	}
}
