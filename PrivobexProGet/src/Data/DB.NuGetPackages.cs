/*
 * Exposes the NuGet package and symbol stored procedures as typed sync and async methods on the
 * database context. Each public method gets its parameter array from one of the private static
 * builders at the end of the class and hands it to a base-context helper: ExecuteNonQuery,
 * EnumerateTable, ExecuteTableAsync, ExecuteScalarAsync or Execute. A sync method and its async
 * twin share one builder, so both send the same names, types, sizes and directions. Output values
 * are read back by their position in the array, so the order of entries in a builder is part of
 * how results are found. Y/N indicators are sent as one-character ANSI strings.
 */
using Privobex.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        public sealed partial class Context : ProGetDatabaseContext
        {
            public YNIndicator? NuGetPackages_CreateOrUpdatePackage(Int32? Feed_Id, String Package_Id, String Version_Text, String TargetFrameworks_Text, DateTime? Published_Date, Int64? Package_Size, Byte[] PackageHash_Bytes, Byte[] NuspecFile_Bytes, YNIndicator? Symbols_Indicator, YNIndicator? Source_Indicator, YNIndicator? Cached_Indicator, String SymbolFiles_Xml, YNIndicator? Listed_Indicator = null, Int32? Download_Count = null, Byte[] PackageHash_SHA1_Bytes = null, YNIndicator? PackageHashRequired_Indicator = null)
            {
                var parameters = CreateOrUpdatePackageParameters(Feed_Id, Package_Id, Version_Text, TargetFrameworks_Text, Published_Date, Package_Size, PackageHash_Bytes, NuspecFile_Bytes, Symbols_Indicator, Source_Indicator, Cached_Indicator, SymbolFiles_Xml, Listed_Indicator, Download_Count, PackageHash_SHA1_Bytes, PackageHashRequired_Indicator);
                this.ExecuteNonQuery("NuGetPackages_CreateOrUpdatePackage", parameters);
                // The output is read only after ExecuteNonQuery has returned. A database NULL
                // arrives as DBNull, so it is checked first rather than cast.
                if (Convert.IsDBNull(parameters[15].Value))
                    return null;

                // The boxed output is first unboxed as a String, then turned into a YNIndicator
                // through that type's explicit conversion from String.
                return (YNIndicator)(String)parameters[15].Value;
            }

            public Task<YNIndicator?> NuGetPackages_CreateOrUpdatePackageAsync(Int32? Feed_Id, String Package_Id, String Version_Text, String TargetFrameworks_Text, DateTime? Published_Date, Int64? Package_Size, Byte[] PackageHash_Bytes, Byte[] NuspecFile_Bytes, YNIndicator? Symbols_Indicator, YNIndicator? Source_Indicator, YNIndicator? Cached_Indicator, String SymbolFiles_Xml, YNIndicator? Listed_Indicator = null, Int32? Download_Count = null, Byte[] PackageHash_SHA1_Bytes = null, YNIndicator? PackageHashRequired_Indicator = null)
            {
                var parameters = CreateOrUpdatePackageParameters(Feed_Id, Package_Id, Version_Text, TargetFrameworks_Text, Published_Date, Package_Size, PackageHash_Bytes, NuspecFile_Bytes, Symbols_Indicator, Source_Indicator, Cached_Indicator, SymbolFiles_Xml, Listed_Indicator, Download_Count, PackageHash_SHA1_Bytes, PackageHashRequired_Indicator);
                // Passes index 15, the same position the sync version reads. The parameters come
                // from the same builder, so both methods target the same output.
                return this.ExecuteScalarAsync<YNIndicator?>("NuGetPackages_CreateOrUpdatePackage", parameters, 15);
            }

            /// <summary>
            /// Sends only the feed, package id and version key. Nothing is read back.
            /// </summary>
            public void NuGetPackages_DeletePackage(Int32? Feed_Id, String Package_Id, String Version_Text)
            {
                this.ExecuteNonQuery("NuGetPackages_DeletePackage", PackageParameters(Feed_Id, Package_Id, Version_Text));
            }

            public Task NuGetPackages_DeletePackageAsync(Int32? Feed_Id, String Package_Id, String Version_Text)
            {
                return this.ExecuteNonQueryAsync("NuGetPackages_DeletePackage", PackageParameters(Feed_Id, Package_Id, Version_Text));
            }

            public IEnumerable<Tables.NuGetPackages_Extended> NuGetPackages_GetFeedSyncPackages(Int32? Feed_Id, DateTime? Since_Date = null)
            {
                // The sync form returns an IEnumerable from EnumerateTable, while the async form
                // returns an IList from ExecuteTableAsync. The row type, procedure and parameters
                // are the same in both.
                return this.EnumerateTable<Tables.NuGetPackages_Extended>("NuGetPackages_GetFeedSyncPackages", FeedSyncParameters(Feed_Id, Since_Date));
            }

            public Task<IList<Tables.NuGetPackages_Extended>> NuGetPackages_GetFeedSyncPackagesAsync(Int32? Feed_Id, DateTime? Since_Date = null)
            {
                return this.ExecuteTableAsync<Tables.NuGetPackages_Extended>("NuGetPackages_GetFeedSyncPackages", FeedSyncParameters(Feed_Id, Since_Date));
            }

            /// <summary>
            /// PackageIds_Psv is one string holding the ids, sent with size -1 (no length limit).
            /// When it is left null, null is passed straight through to the procedure.
            /// </summary>
            public IEnumerable<Tables.NuGetPackages_Latest> NuGetPackages_GetLatest(Int32? Feed_Id, String PackageIds_Psv = null)
            {
                return this.EnumerateTable<Tables.NuGetPackages_Latest>("NuGetPackages_GetLatest", PackageIdsParameters(Feed_Id, PackageIds_Psv));
            }

            public Task<IList<Tables.NuGetPackages_Latest>> NuGetPackages_GetLatestAsync(Int32? Feed_Id, String PackageIds_Psv = null)
            {
                return this.ExecuteTableAsync<Tables.NuGetPackages_Latest>("NuGetPackages_GetLatest", PackageIdsParameters(Feed_Id, PackageIds_Psv));
            }

            /// <summary>
            /// Same parameter shape as GetLatest. Only the procedure name and row type differ.
            /// </summary>
            public IEnumerable<Tables.NuGetPackages_LatestStable> NuGetPackages_GetLatestStable(Int32? Feed_Id, String PackageIds_Psv = null)
            {
                return this.EnumerateTable<Tables.NuGetPackages_LatestStable>("NuGetPackages_GetLatestStable", PackageIdsParameters(Feed_Id, PackageIds_Psv));
            }

            public Task<IList<Tables.NuGetPackages_LatestStable>> NuGetPackages_GetLatestStableAsync(Int32? Feed_Id, String PackageIds_Psv = null)
            {
                return this.ExecuteTableAsync<Tables.NuGetPackages_LatestStable>("NuGetPackages_GetLatestStable", PackageIdsParameters(Feed_Id, PackageIds_Psv));
            }

            /// <returns>The matching NuGet packages, followed by each of their symbols.</returns>
            public DB.Outputs.NuGetPackages_GetPackage NuGetPackages_GetPackage(Int32? Feed_Id, String Package_Id, String Version_Text)
            {
                // The procedure returns two result sets, packages first and symbols second. The
                // Read and NextResult calls must follow that order, or symbol rows would be read
                // with the package row type.
                var result = new DB.Outputs.NuGetPackages_GetPackage();
                using (var data = this.Execute("NuGetPackages_GetPackage", PackageParameters(Feed_Id, Package_Id, Version_Text)))
                {
                    // ToList reads the first result set completely before the reader moves on.
                    // This matters because NextResult abandons any rows that have not been read.
                    result.NuGetPackages_Extended = StrongDataReader.Read<Tables.NuGetPackages_Extended>(data).ToList();
                    // Advances the reader to the second result set, which holds the symbols.
                    data.Reader.NextResult();
                    result.NuGetPackageSymbols = StrongDataReader.Read<Tables.NuGetPackageSymbols>(data).ToList();
                    // Moves past the symbol set before the using block disposes the reader.
                    data.Reader.NextResult();
                }

                return result;
            }

            /// <summary>
            /// Async counterpart that follows the same result-set order. ConfigureAwait(false) on
            /// each await means no synchronization context is captured.
            /// </summary>
            public async Task<DB.Outputs.NuGetPackages_GetPackage> NuGetPackages_GetPackageAsync(Int32? Feed_Id, String Package_Id, String Version_Text)
            {
                var result = new DB.Outputs.NuGetPackages_GetPackage();
                using (var data = await this.ExecuteAsync("NuGetPackages_GetPackage", PackageParameters(Feed_Id, Package_Id, Version_Text)).ConfigureAwait(false))
                {
                    // ReadAllAsync takes the place of Read followed by ToList, so the first set is
                    // fully read before NextResultAsync.
                    result.NuGetPackages_Extended = await StrongDataReader.ReadAllAsync<Tables.NuGetPackages_Extended>(data).ConfigureAwait(false);
                    await data.Reader.NextResultAsync().ConfigureAwait(false);
                    result.NuGetPackageSymbols = await StrongDataReader.ReadAllAsync<Tables.NuGetPackageSymbols>(data).ConfigureAwait(false);
                    await data.Reader.NextResultAsync().ConfigureAwait(false);
                }

                return result;
            }

            /// <summary>
            /// Package_Count is sent as an InputOutput parameter at index 2, so a value passed in
            /// reaches the procedure. The method returns whatever the procedure leaves there, or
            /// null on DBNull.
            /// </summary>
            public Int32? NuGetPackages_GetPackageCount(Int32? Feed_Id, String Package_Id, Int32? Package_Count = null)
            {
                var parameters = PackageCountParameters(Feed_Id, Package_Id, Package_Count);
                this.ExecuteNonQuery("NuGetPackages_GetPackageCount", parameters);
                if (Convert.IsDBNull(parameters[2].Value))
                    return null;

                // Unboxes the int the provider stored in the output value.
                return (Int32?)parameters[2].Value;
            }

            public Task<Int32?> NuGetPackages_GetPackageCountAsync(Int32? Feed_Id, String Package_Id, Int32? Package_Count = null)
            {
                // Index 2 matches the @Package_Count position in PackageCountParameters.
                return this.ExecuteScalarAsync<Int32?>("NuGetPackages_GetPackageCount", PackageCountParameters(Feed_Id, Package_Id, Package_Count), 2);
            }

            public IEnumerable<Tables.NuGetPackages_Extended> NuGetPackages_GetPackages(Int32? Feed_Id, String PackageIds_Psv = null)
            {
                return this.EnumerateTable<Tables.NuGetPackages_Extended>("NuGetPackages_GetPackages", PackageIdsParameters(Feed_Id, PackageIds_Psv));
            }

            public Task<IList<Tables.NuGetPackages_Extended>> NuGetPackages_GetPackagesAsync(Int32? Feed_Id, String PackageIds_Psv = null)
            {
                return this.ExecuteTableAsync<Tables.NuGetPackages_Extended>("NuGetPackages_GetPackages", PackageIdsParameters(Feed_Id, PackageIds_Psv));
            }

            /// <summary>
            /// Uses the same three-parameter key as DeletePackage, with no output.
            /// </summary>
            public void NuGetPackages_IncrementDownloadCount(Int32? Feed_Id, String Package_Id, String Version_Text)
            {
                this.ExecuteNonQuery("NuGetPackages_IncrementDownloadCount", PackageParameters(Feed_Id, Package_Id, Version_Text));
            }

            public Task NuGetPackages_IncrementDownloadCountAsync(Int32? Feed_Id, String Package_Id, String Version_Text)
            {
                return this.ExecuteNonQueryAsync("NuGetPackages_IncrementDownloadCount", PackageParameters(Feed_Id, Package_Id, Version_Text));
            }

            /// <summary>
            /// Pulled_Indicator goes in as the fourth parameter, with direction InputOutput. The
            /// method returns that parameter's final value, or null when the procedure leaves it as
            /// DBNull.
            /// </summary>
            public YNIndicator? NuGetPackages_PullCached(Int32? Feed_Id, String Package_Id, String Version_Text, YNIndicator? Pulled_Indicator = null)
            {
                // PackageIndicatorParameters always places the indicator at index 3, which is the
                // index read below.
                var parameters = PackageIndicatorParameters(Feed_Id, Package_Id, Version_Text, "@Pulled_Indicator", Pulled_Indicator, ParameterDirection.InputOutput);
                this.ExecuteNonQuery("NuGetPackages_PullCached", parameters);
                if (Convert.IsDBNull(parameters[3].Value))
                    return null;

                // Uses the same String-to-YNIndicator conversion as CreateOrUpdatePackage.
                return (YNIndicator)(String)parameters[3].Value;
            }

            public Task<YNIndicator?> NuGetPackages_PullCachedAsync(Int32? Feed_Id, String Package_Id, String Version_Text, YNIndicator? Pulled_Indicator = null)
            {
                var parameters = PackageIndicatorParameters(Feed_Id, Package_Id, Version_Text, "@Pulled_Indicator", Pulled_Indicator, ParameterDirection.InputOutput);
                // Index 3 matches the indicator's position in the shared builder.
                return this.ExecuteScalarAsync<YNIndicator?>("NuGetPackages_PullCached", parameters, 3);
            }

            public void NuGetPackages_SetListed(Int32? Feed_Id, String Package_Id, String Version_Text, YNIndicator? Listed_Indicator)
            {
                this.ExecuteNonQuery("NuGetPackages_SetListed", PackageIndicatorParameters(Feed_Id, Package_Id, Version_Text, "@Listed_Indicator", Listed_Indicator, ParameterDirection.Input));
            }

            public Task NuGetPackages_SetListedAsync(Int32? Feed_Id, String Package_Id, String Version_Text, YNIndicator? Listed_Indicator)
            {
                return this.ExecuteNonQueryAsync("NuGetPackages_SetListed", PackageIndicatorParameters(Feed_Id, Package_Id, Version_Text, "@Listed_Indicator", Listed_Indicator, ParameterDirection.Input));
            }

            /// <summary>
            /// Symbol_Id is sent as binary with size 16. The feed id, file name and age are sent
            /// with it.
            /// </summary>
            public IEnumerable<Tables.NuGetPackageSymbols> NuGetPackageSymbols_GetSymbols(Int32? Feed_Id, Byte[] Symbol_Id, String SymbolFileName_Text, Int32? Symbol_Age)
            {
                return this.EnumerateTable<Tables.NuGetPackageSymbols>("NuGetPackageSymbols_GetSymbols", SymbolParameters(Feed_Id, Symbol_Id, SymbolFileName_Text, Symbol_Age));
            }

            public Task<IList<Tables.NuGetPackageSymbols>> NuGetPackageSymbols_GetSymbolsAsync(Int32? Feed_Id, Byte[] Symbol_Id, String SymbolFileName_Text, Int32? Symbol_Age)
            {
                return this.ExecuteTableAsync<Tables.NuGetPackageSymbols>("NuGetPackageSymbols_GetSymbols", SymbolParameters(Feed_Id, Symbol_Id, SymbolFileName_Text, Symbol_Age));
            }

            /// <summary>
            /// A null indicator gives a null string. Otherwise the indicator's ToString is used,
            /// and the callers declare that value as one fixed-length ANSI character.
            /// </summary>
            private static String IndicatorText(YNIndicator? indicator)
            {
                return indicator.HasValue ? indicator.GetValueOrDefault().ToString() : null;
            }

            /// <summary>
            /// Builds the feed, package id and version key shared by delete, get, download-count
            /// and the indicator builder. The id has size 255 and the version has size 50.
            /// </summary>
            private static GenericDbParameter[] PackageParameters(Int32? Feed_Id, String Package_Id, String Version_Text)
            {
                return new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Package_Id", DbType.String, 255, ParameterDirection.Input, Package_Id),
                    new GenericDbParameter("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text)
                };
            }

            /// <summary>
            /// Builds the same three key entries, then one indicator whose name and direction come
            /// from the caller. Keeping the indicator last puts it at index 3, which PullCached
            /// depends on.
            /// </summary>
            private static GenericDbParameter[] PackageIndicatorParameters(Int32? Feed_Id, String Package_Id, String Version_Text, String indicatorName, YNIndicator? indicator, ParameterDirection direction)
            {
                return new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Package_Id", DbType.String, 255, ParameterDirection.Input, Package_Id),
                    new GenericDbParameter("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text),
                    new GenericDbParameter(indicatorName, DbType.AnsiStringFixedLength, 1, direction, IndicatorText(indicator))
                };
            }

            /// <summary>
            /// Size -1 leaves the id string without a declared length limit.
            /// </summary>
            private static GenericDbParameter[] PackageIdsParameters(Int32? Feed_Id, String PackageIds_Psv)
            {
                return new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@PackageIds_Psv", DbType.String, -1, ParameterDirection.Input, PackageIds_Psv)
                };
            }

            /// <summary>
            /// Since_Date is declared as DbType.DateTime with size 0. For this fixed-size type the
            /// size is left at 0.
            /// </summary>
            private static GenericDbParameter[] FeedSyncParameters(Int32? Feed_Id, DateTime? Since_Date)
            {
                return new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Since_Date", DbType.DateTime, 0, ParameterDirection.Input, Since_Date)
                };
            }

            private static GenericDbParameter[] PackageCountParameters(Int32? Feed_Id, String Package_Id, Int32? Package_Count)
            {
                return new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Package_Id", DbType.String, 255, ParameterDirection.Input, Package_Id),
                    new GenericDbParameter("@Package_Count", DbType.Int32, 0, ParameterDirection.InputOutput, Package_Count)
                };
            }

            /// <summary>
            /// The order is feed, symbol id, file name, age. The symbol id is limited to 16 bytes.
            /// </summary>
            private static GenericDbParameter[] SymbolParameters(Int32? Feed_Id, Byte[] Symbol_Id, String SymbolFileName_Text, Int32? Symbol_Age)
            {
                return new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Symbol_Id", DbType.Binary, 16, ParameterDirection.Input, Symbol_Id),
                    new GenericDbParameter("@SymbolFileName_Text", DbType.String, 255, ParameterDirection.Input, SymbolFileName_Text),
                    new GenericDbParameter("@Symbol_Age", DbType.Int32, 0, ParameterDirection.Input, Symbol_Age)
                };
            }

            private static GenericDbParameter[] CreateOrUpdatePackageParameters(Int32? Feed_Id, String Package_Id, String Version_Text, String TargetFrameworks_Text, DateTime? Published_Date, Int64? Package_Size, Byte[] PackageHash_Bytes, Byte[] NuspecFile_Bytes, YNIndicator? Symbols_Indicator, YNIndicator? Source_Indicator, YNIndicator? Cached_Indicator, String SymbolFiles_Xml, YNIndicator? Listed_Indicator, Int32? Download_Count, Byte[] PackageHash_SHA1_Bytes, YNIndicator? PackageHashRequired_Indicator)
            {
                return new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Package_Id", DbType.String, 255, ParameterDirection.Input, Package_Id),
                    new GenericDbParameter("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text),
                    new GenericDbParameter("@TargetFrameworks_Text", DbType.AnsiString, 255, ParameterDirection.Input, TargetFrameworks_Text),
                    new GenericDbParameter("@Published_Date", DbType.DateTime, 0, ParameterDirection.Input, Published_Date),
                    new GenericDbParameter("@Package_Size", DbType.Int64, 0, ParameterDirection.Input, Package_Size),
                    new GenericDbParameter("@PackageHash_Bytes", DbType.Binary, 64, ParameterDirection.Input, PackageHash_Bytes),
                    new GenericDbParameter("@NuspecFile_Bytes", DbType.Binary, -1, ParameterDirection.Input, NuspecFile_Bytes),
                    new GenericDbParameter("@Symbols_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, IndicatorText(Symbols_Indicator)),
                    new GenericDbParameter("@Source_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, IndicatorText(Source_Indicator)),
                    new GenericDbParameter("@Cached_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, IndicatorText(Cached_Indicator)),
                    new GenericDbParameter("@SymbolFiles_Xml", DbType.Xml, 0, ParameterDirection.Input, SymbolFiles_Xml),
                    new GenericDbParameter("@Listed_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, IndicatorText(Listed_Indicator)),
                    new GenericDbParameter("@Download_Count", DbType.Int32, 0, ParameterDirection.Input, Download_Count),
                    new GenericDbParameter("@PackageHash_SHA1_Bytes", DbType.Binary, 20, ParameterDirection.Input, PackageHash_SHA1_Bytes),
                    new GenericDbParameter("@PackageHashRequired_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.InputOutput, IndicatorText(PackageHashRequired_Indicator))
                };
            }
        }
    }
}
