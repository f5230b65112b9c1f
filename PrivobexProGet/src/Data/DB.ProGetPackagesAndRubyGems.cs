/*
 * Wraps the database's stored procedures for two groups of package records as methods on the
 * database context. Generic packages are keyed by feed, group, name and version, and Ruby gems by
 * feed, name, version and platform. Each method builds its own GenericDbParameter array, whose
 * names, types, sizes and directions must match the procedure's parameters, and hands it with the
 * procedure name to a base-class executor. ExecuteNonQuery runs procedures that return no rows,
 * EnumerateTable and ExecuteTableAsync map row sets to table types, and Execute reads several
 * result sets in turn. Most operations come as a synchronous and asynchronous pair whose arrays
 * are built the same way, so a change to one array must be made to its twin.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Privobex.Data;
using System.Threading.Tasks;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        public sealed partial class Context : ProGetDatabaseContext
        {
            /// <summary>
            /// Sends all thirteen package values to ProGetPackages_CreateOrUpdatePackage in one
            /// procedure call and returns nothing but completion; nullable arguments that are null
            /// go into the parameter as null rather than being replaced by defaults.
            /// </summary>
            public Task ProGetPackages_CreateOrUpdatePackageAsync(
                Int32? Feed_Id,
                String Group_Name,
                String Package_Name,
                String Version_Text,
                Byte[] PackageMetadata_Bytes,
                DateTime? Published_Date,
                Byte[] PackageHash_Bytes,
                YNIndicator? Cached_Indicator,
                Int64? Package_Size,
                String Title_Text,
                String Description_Text,
                String IconUrl_Text,
                String LatestVersion_Text
            )
            {
                // Sizes cap each value: 200 for group and name, 50 for both version strings, 100
                // for title and icon URL, 20 bytes for the hash, and -1 for metadata bytes and
                // description, which ADO.NET providers read as unbounded; the YNIndicator is sent
                // as its ToString() text in a one-character fixed ANSI field, or null when it has
                // no value.
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Group_Name", DbType.String, 200, ParameterDirection.Input, Group_Name),
                    new GenericDbParameter("@Package_Name", DbType.String, 200, ParameterDirection.Input, Package_Name),
                    new GenericDbParameter("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text),
                    new GenericDbParameter("@PackageMetadata_Bytes", DbType.Binary, -1, ParameterDirection.Input, PackageMetadata_Bytes),
                    new GenericDbParameter("@Published_Date", DbType.DateTime, 0, ParameterDirection.Input, Published_Date),
                    new GenericDbParameter("@PackageHash_Bytes", DbType.Binary, 20, ParameterDirection.Input, PackageHash_Bytes),
                    new GenericDbParameter("@Cached_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, (Cached_Indicator.HasValue) ? Cached_Indicator.GetValueOrDefault().ToString() : null),
                    new GenericDbParameter("@Package_Size", DbType.Int64, 0, ParameterDirection.Input, Package_Size),
                    new GenericDbParameter("@Title_Text", DbType.String, 100, ParameterDirection.Input, Title_Text),
                    new GenericDbParameter("@Description_Text", DbType.String, -1, ParameterDirection.Input, Description_Text),
                    new GenericDbParameter("@IconUrl_Text", DbType.String, 100, ParameterDirection.Input, IconUrl_Text),
                    new GenericDbParameter("@LatestVersion_Text", DbType.String, 50, ParameterDirection.Input, LatestVersion_Text)
};
                // The method is not marked async and returns the executor's task directly, so the
                // caller's await is what observes completion and any error raised by the
                // procedure.
                return this.ExecuteNonQueryAsync("ProGetPackages_CreateOrUpdatePackage", parameters);
            }

            /// <summary>
            /// Blocking delete: identifies one version by feed, group, name and version, and also
            /// forwards LatestVersion_Text exactly as the caller gives it, since the procedure
            /// takes it as an input.
            /// </summary>
            public void ProGetPackages_DeletePackage(
                Int32? Feed_Id,
                String Group_Name,
                String Package_Name,
                String Version_Text,
                String LatestVersion_Text
            )
            {
                // This array and the one in ProGetPackages_DeletePackageAsync target the same
                // procedure, so their names, types and sizes have to stay identical or the two
                // paths would behave differently.
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Group_Name", DbType.String, 200, ParameterDirection.Input, Group_Name),
                    new GenericDbParameter("@Package_Name", DbType.String, 100, ParameterDirection.Input, Package_Name),
                    new GenericDbParameter("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text),
                    new GenericDbParameter("@LatestVersion_Text", DbType.String, 50, ParameterDirection.Input, LatestVersion_Text)
};
                // Runs on the calling thread until the procedure finishes; no rows or output
                // values are read back.
                this.ExecuteNonQuery("ProGetPackages_DeletePackage", parameters);
            }

            /// <summary>
            /// Asynchronous twin of ProGetPackages_DeletePackage; it builds the same five
            /// parameters and returns the executor's task without awaiting it.
            /// </summary>
            public Task ProGetPackages_DeletePackageAsync(
                Int32? Feed_Id,
                String Group_Name,
                String Package_Name,
                String Version_Text,
                String LatestVersion_Text
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Group_Name", DbType.String, 200, ParameterDirection.Input, Group_Name),
                    new GenericDbParameter("@Package_Name", DbType.String, 100, ParameterDirection.Input, Package_Name),
                    new GenericDbParameter("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text),
                    new GenericDbParameter("@LatestVersion_Text", DbType.String, 50, ParameterDirection.Input, LatestVersion_Text)
};
                return this.ExecuteNonQueryAsync("ProGetPackages_DeletePackage", parameters);
            }

            /// <summary>
            /// Gets a count through an output parameter rather than a row set; Package_Count is an
            /// optional input that defaults to null and is sent in before the procedure writes the
            /// result into the same parameter.
            /// </summary>
            public Int32? ProGetPackages_GetPackageCount(
                Int32? Feed_Id,
                YNIndicator? IncludeVersions_Indicator,
                Int32? Package_Count = null
            )
            {
                // Order matters here: @Package_Count sits third, at index 2, and the code after
                // the call reads it back by that position, so inserting a parameter before it
                // would read the wrong value.
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@IncludeVersions_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, (IncludeVersions_Indicator.HasValue) ? IncludeVersions_Indicator.GetValueOrDefault().ToString() : null),
                    new GenericDbParameter("@Package_Count", DbType.Int32, 0, ParameterDirection.InputOutput, Package_Count)
};
                // ExecuteNonQuery is used even though a value comes back, because the count
                // arrives in the InputOutput parameter; the next lines rely on the executor
                // leaving that value in parameters[2].Value.
                this.ExecuteNonQuery("ProGetPackages_GetPackageCount", parameters);

                // When the procedure leaves the output unset, the value is DBNull, and casting
                // DBNull to Int32? would throw InvalidCastException, so that case returns null
                // instead.
                if(Convert.IsDBNull(parameters[2].Value)) return null;
                // Unboxing only succeeds for a boxed Int32: a returned 42 becomes 42, but a boxed
                // value of another numeric type would throw here.
                return (Int32?)parameters[2].Value;
            }

            /// <summary>
            /// Asynchronous form of the count lookup; the result is delivered through
            /// ExecuteScalarAsync rather than by reading the array after the call.
            /// </summary>
            public Task<Int32?> ProGetPackages_GetPackageCountAsync(
                Int32? Feed_Id,
                YNIndicator? IncludeVersions_Indicator,
                Int32? Package_Count = null
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@IncludeVersions_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, (IncludeVersions_Indicator.HasValue) ? IncludeVersions_Indicator.GetValueOrDefault().ToString() : null),
                    new GenericDbParameter("@Package_Count", DbType.Int32, 0, ParameterDirection.InputOutput, Package_Count)
};
                // The trailing 2 matches the position of @Package_Count in the array, the same
                // index the synchronous version reads, so reordering the array means updating both
                // places.
                return this.ExecuteScalarAsync<Int32?>("ProGetPackages_GetPackageCount", parameters, 2);
            }

            /// <summary>
            /// Lists package rows for a feed; Group_Name and Package_Name are optional and default
            /// to null, and whatever the caller passes, null included, goes to the procedure
            /// unchanged.
            /// </summary>
            public IEnumerable<Tables.ProGetPackages> ProGetPackages_GetPackages(
                Int32? Feed_Id,
                String Group_Name = null,
                String Package_Name = null
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Group_Name", DbType.String, 200, ParameterDirection.Input, Group_Name),
                    new GenericDbParameter("@Package_Name", DbType.String, 200, ParameterDirection.Input, Package_Name)
                };
                // Each row of the procedure's result is mapped to a Tables.ProGetPackages record,
                // and the rows are handed back to the caller as an IEnumerable.
                return this.EnumerateTable<Tables.ProGetPackages>("ProGetPackages_GetPackages", parameters);
            }

            /// <summary>
            /// Asynchronous form of ProGetPackages_GetPackages; unlike the synchronous version, it
            /// returns the rows as an IList once the task completes.
            /// </summary>
            public Task<IList<Tables.ProGetPackages>> ProGetPackages_GetPackagesAsync(
                Int32? Feed_Id,
                String Group_Name = null,
                String Package_Name = null
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Group_Name", DbType.String, 200, ParameterDirection.Input, Group_Name),
                    new GenericDbParameter("@Package_Name", DbType.String, 200, ParameterDirection.Input, Package_Name)
                };
                return this.ExecuteTableAsync<Tables.ProGetPackages>("ProGetPackages_GetPackages", parameters);
            }

            /// <summary>
            /// Returns version rows with extended columns for one package in a feed; leaving
            /// Version_Text at its null default sends null for the version filter instead of a
            /// particular version.
            /// </summary>
            public IEnumerable<Tables.ProGetPackageVersions_Extended> ProGetPackages_GetPackageVersions(
                Int32? Feed_Id,
                String Group_Name,
                String Package_Name,
                String Version_Text = null
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Group_Name", DbType.String, 200, ParameterDirection.Input, Group_Name),
                    new GenericDbParameter("@Package_Name", DbType.String, 100, ParameterDirection.Input, Package_Name),
                    new GenericDbParameter("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text)
                };
                // Rows are mapped to ProGetPackageVersions_Extended rather than ProGetPackages, so
                // the column set differs from the package listing methods.
                return this.EnumerateTable<Tables.ProGetPackageVersions_Extended>("ProGetPackages_GetPackageVersions", parameters);
            }

            /// <summary>
            /// Asynchronous twin of ProGetPackages_GetPackageVersions with the same four
            /// parameters, returning an IList instead of an IEnumerable.
            /// </summary>
            public Task<IList<Tables.ProGetPackageVersions_Extended>> ProGetPackages_GetPackageVersionsAsync(
                Int32? Feed_Id,
                String Group_Name,
                String Package_Name,
                String Version_Text = null
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Group_Name", DbType.String, 200, ParameterDirection.Input, Group_Name),
                    new GenericDbParameter("@Package_Name", DbType.String, 100, ParameterDirection.Input, Package_Name),
                    new GenericDbParameter("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text)
                };
                return this.ExecuteTableAsync<Tables.ProGetPackageVersions_Extended>("ProGetPackages_GetPackageVersions", parameters);
            }

            /// <summary>
            /// Asks the procedure for popular packages in a feed; Max_Count is nullable and passed
            /// through as an Int32, null included.
            /// </summary>
            public IEnumerable<Tables.ProGetPackages> ProGetPackages_GetPopularPackages(
                Int32? Feed_Id,
                Int32? Max_Count
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Max_Count", DbType.Int32, 0, ParameterDirection.Input, Max_Count)
                };
                return this.EnumerateTable<Tables.ProGetPackages>("ProGetPackages_GetPopularPackages", parameters);
            }

            /// <summary>
            /// Asynchronous twin of ProGetPackages_GetPopularPackages; it returns the same row type
            /// as an IList.
            /// </summary>
            public Task<IList<Tables.ProGetPackages>> ProGetPackages_GetPopularPackagesAsync(
                Int32? Feed_Id,
                Int32? Max_Count
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Max_Count", DbType.Int32, 0, ParameterDirection.Input, Max_Count)
                };
                return this.ExecuteTableAsync<Tables.ProGetPackages>("ProGetPackages_GetPopularPackages", parameters);
            }

            /// <summary>
            /// Bumps the download count for one version identified by the four-part key; each call
            /// is a separate procedure run, so calling it twice for one download runs the procedure
            /// twice.
            /// </summary>
            public void ProGetPackages_IncrementDownloadCount(
                Int32? Feed_Id,
                String Group_Name,
                String Package_Name,
                String Version_Text
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Group_Name", DbType.String, 200, ParameterDirection.Input, Group_Name),
                    new GenericDbParameter("@Package_Name", DbType.String, 100, ParameterDirection.Input, Package_Name),
                    new GenericDbParameter("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text)
};
                this.ExecuteNonQuery("ProGetPackages_IncrementDownloadCount", parameters);
            }

            /// <summary>
            /// Asynchronous twin of ProGetPackages_IncrementDownloadCount; it returns the
            /// executor's task, so the caller must await it to see whether the procedure failed.
            /// </summary>
            public Task ProGetPackages_IncrementDownloadCountAsync(
                Int32? Feed_Id,
                String Group_Name,
                String Package_Name,
                String Version_Text
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Group_Name", DbType.String, 200, ParameterDirection.Input, Group_Name),
                    new GenericDbParameter("@Package_Name", DbType.String, 100, ParameterDirection.Input, Package_Name),
                    new GenericDbParameter("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text)
};
                return this.ExecuteNonQueryAsync("ProGetPackages_IncrementDownloadCount", parameters);
            }

            /// <summary>
            /// Search_Term is declared with size -1, so a long term is not cut to a fixed width by
            /// the parameter before it reaches the procedure.
            /// </summary>
            public IEnumerable<Tables.ProGetPackages> ProGetPackages_SearchPackages(
                Int32? Feed_Id,
                String Search_Term
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Search_Term", DbType.String, -1, ParameterDirection.Input, Search_Term)
                };
                return this.EnumerateTable<Tables.ProGetPackages>("ProGetPackages_SearchPackages", parameters);
            }

            /// <summary>
            /// Asynchronous twin of ProGetPackages_SearchPackages; it returns the matching rows as
            /// an IList.
            /// </summary>
            public Task<IList<Tables.ProGetPackages>> ProGetPackages_SearchPackagesAsync(
                Int32? Feed_Id,
                String Search_Term
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Search_Term", DbType.String, -1, ParameterDirection.Input, Search_Term)
                };
                return this.ExecuteTableAsync<Tables.ProGetPackages>("ProGetPackages_SearchPackages", parameters);
            }

            /// <summary>
            /// Creates or updates one gem version. Only feed, name, version and platform are
            /// required, and every other argument defaults to null and is sent as null, so omitted
            /// fields reach the procedure as nulls rather than being skipped.
            /// </summary>
            public void RubyGems_CreateOrUpdateGem(
                Int32? Feed_Id,
                String Gem_Name,
                String Version_Text,
                String Platform_Text,
                Byte[] Metadata_Bytes = null,
                Int64? Gem_Size = null,
                String Summary_Text = null,
                DateTime? Published_Date = null,
                YNIndicator? Cached_Indicator = null,
                String LatestVersion_Text = null,
                Byte[] GemHash_Bytes = null,
                YNIndicator? Active_Indicator = null
            )
            {
                // The gem text fields use DbType.AnsiString, non-Unicode text, while the package
                // procedures above use DbType.String; the hash field is sized at 32 bytes rather
                // than 20, and both indicators are sent as one-character text or null.
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Gem_Name", DbType.AnsiString, 200, ParameterDirection.Input, Gem_Name),
                    new GenericDbParameter("@Version_Text", DbType.AnsiString, 50, ParameterDirection.Input, Version_Text),
                    new GenericDbParameter("@Platform_Text", DbType.AnsiString, 50, ParameterDirection.Input, Platform_Text),
                    new GenericDbParameter("@Metadata_Bytes", DbType.Binary, -1, ParameterDirection.Input, Metadata_Bytes),
                    new GenericDbParameter("@Gem_Size", DbType.Int64, 0, ParameterDirection.Input, Gem_Size),
                    new GenericDbParameter("@Summary_Text", DbType.AnsiString, 200, ParameterDirection.Input, Summary_Text),
                    new GenericDbParameter("@Published_Date", DbType.DateTime, 0, ParameterDirection.Input, Published_Date),
                    new GenericDbParameter("@Cached_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, (Cached_Indicator.HasValue) ? Cached_Indicator.GetValueOrDefault().ToString() : null),
                    new GenericDbParameter("@LatestVersion_Text", DbType.AnsiString, 50, ParameterDirection.Input, LatestVersion_Text),
                    new GenericDbParameter("@GemHash_Bytes", DbType.Binary, 32, ParameterDirection.Input, GemHash_Bytes),
                    new GenericDbParameter("@Active_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, (Active_Indicator.HasValue) ? Active_Indicator.GetValueOrDefault().ToString() : null)
};
                // Blocks until the procedure completes; no rows or output values are read.
                this.ExecuteNonQuery("RubyGems_CreateOrUpdateGem", parameters);
            }

            /// <summary>
            /// Asynchronous twin of RubyGems_CreateOrUpdateGem with the same twelve parameters and
            /// defaults; it returns the executor's task unawaited.
            /// </summary>
            public Task RubyGems_CreateOrUpdateGemAsync(
                Int32? Feed_Id,
                String Gem_Name,
                String Version_Text,
                String Platform_Text,
                Byte[] Metadata_Bytes = null,
                Int64? Gem_Size = null,
                String Summary_Text = null,
                DateTime? Published_Date = null,
                YNIndicator? Cached_Indicator = null,
                String LatestVersion_Text = null,
                Byte[] GemHash_Bytes = null,
                YNIndicator? Active_Indicator = null
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Gem_Name", DbType.AnsiString, 200, ParameterDirection.Input, Gem_Name),
                    new GenericDbParameter("@Version_Text", DbType.AnsiString, 50, ParameterDirection.Input, Version_Text),
                    new GenericDbParameter("@Platform_Text", DbType.AnsiString, 50, ParameterDirection.Input, Platform_Text),
                    new GenericDbParameter("@Metadata_Bytes", DbType.Binary, -1, ParameterDirection.Input, Metadata_Bytes),
                    new GenericDbParameter("@Gem_Size", DbType.Int64, 0, ParameterDirection.Input, Gem_Size),
                    new GenericDbParameter("@Summary_Text", DbType.AnsiString, 200, ParameterDirection.Input, Summary_Text),
                    new GenericDbParameter("@Published_Date", DbType.DateTime, 0, ParameterDirection.Input, Published_Date),
                    new GenericDbParameter("@Cached_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, (Cached_Indicator.HasValue) ? Cached_Indicator.GetValueOrDefault().ToString() : null),
                    new GenericDbParameter("@LatestVersion_Text", DbType.AnsiString, 50, ParameterDirection.Input, LatestVersion_Text),
                    new GenericDbParameter("@GemHash_Bytes", DbType.Binary, 32, ParameterDirection.Input, GemHash_Bytes),
                    new GenericDbParameter("@Active_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, (Active_Indicator.HasValue) ? Active_Indicator.GetValueOrDefault().ToString() : null)
};
                return this.ExecuteNonQueryAsync("RubyGems_CreateOrUpdateGem", parameters);
            }

            /// <summary>
            /// Deletes one gem version identified by feed, name, version and platform, and forwards
            /// LatestVersion_Text alongside that key as a plain input.
            /// </summary>
            public void RubyGems_DeleteGem(
                Int32? Feed_Id,
                String Gem_Name,
                String Version_Text,
                String Platform_Text,
                String LatestVersion_Text
            )
            {
                // Gem_Name is sized 100 in this array, while the create and read methods declare
                // it as 200.
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Gem_Name", DbType.AnsiString, 100, ParameterDirection.Input, Gem_Name),
                    new GenericDbParameter("@Version_Text", DbType.AnsiString, 50, ParameterDirection.Input, Version_Text),
                    new GenericDbParameter("@Platform_Text", DbType.AnsiString, 50, ParameterDirection.Input, Platform_Text),
                    new GenericDbParameter("@LatestVersion_Text", DbType.AnsiString, 50, ParameterDirection.Input, LatestVersion_Text)
};
                this.ExecuteNonQuery("RubyGems_DeleteGem", parameters);
            }

            /// <summary>
            /// Asynchronous twin of RubyGems_DeleteGem, building the same five parameters.
            /// </summary>
            public Task RubyGems_DeleteGemAsync(
                Int32? Feed_Id,
                String Gem_Name,
                String Version_Text,
                String Platform_Text,
                String LatestVersion_Text
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Gem_Name", DbType.AnsiString, 100, ParameterDirection.Input, Gem_Name),
                    new GenericDbParameter("@Version_Text", DbType.AnsiString, 50, ParameterDirection.Input, Version_Text),
                    new GenericDbParameter("@Platform_Text", DbType.AnsiString, 50, ParameterDirection.Input, Platform_Text),
                    new GenericDbParameter("@LatestVersion_Text", DbType.AnsiString, 50, ParameterDirection.Input, LatestVersion_Text)
};
                return this.ExecuteNonQueryAsync("RubyGems_DeleteGem", parameters);
            }

            /// <summary>
            /// Reads two result sets from one procedure call: gem rows first, then version rows,
            /// each stored in its own list on the returned Outputs.RubyGems_GetGem.
            /// </summary>
            public Outputs.RubyGems_GetGem RubyGems_GetGem(
                Int32? Feed_Id,
                String Gem_Name
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Gem_Name", DbType.AnsiString, 200, ParameterDirection.Input, Gem_Name)
                };
                // The output object is created before the call so the two lists can be assigned
                // one at a time inside the using block.
                Outputs.RubyGems_GetGem outputResults = new Outputs.RubyGems_GetGem();
                // The using block disposes the reader result after both sets are read, and also
                // when mapping throws partway through.
                using(var readerResult = this.Execute("RubyGems_GetGem", parameters))
                {
                    // The first result set is mapped to RubyGems_Extended, and ToList gathers its
                    // rows into a list before NextResult moves the reader on.
                    outputResults.RubyGems_Extended = StrongDataReader.Read<Tables.RubyGems_Extended>(readerResult).ToList();
                    // Moves the reader to the second result set; without this step, the next read
                    // would start at the end of the first set instead of at the version rows.
                    readerResult.Reader.NextResult();
                    // Reading order has to match the procedure's output order, since swapping
                    // these reads would map gem columns onto the version type and version columns
                    // onto the gem type.
                    outputResults.RubyGemVersions_Extended = StrongDataReader.Read<Tables.RubyGemVersions_Extended>(readerResult).ToList();
                    // Moves past the second set before disposal; its boolean result is not
                    // checked, so the method does not tell whether more sets followed.
                    readerResult.Reader.NextResult();
                }
                return outputResults;
            }

            /// <summary>
            /// Asynchronous version of RubyGems_GetGem, following the same read, advance, read,
            /// advance sequence over the two result sets.
            /// </summary>
            public async Task<Outputs.RubyGems_GetGem> RubyGems_GetGemAsync(
                Int32? Feed_Id,
                String Gem_Name
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Gem_Name", DbType.AnsiString, 200, ParameterDirection.Input, Gem_Name)
                };
                Outputs.RubyGems_GetGem outputResults = new Outputs.RubyGems_GetGem();
                // ConfigureAwait(false) lets each continuation resume on any thread instead of the
                // captured context, and awaiting inside the using block keeps the reader open
                // until both sets are read.
                using(var readerResult = await this.ExecuteAsync("RubyGems_GetGem", parameters).ConfigureAwait(false))
                {
                    // ReadAllAsync hands back the whole first set as a list, so no ToList call is
                    // needed here as it is in the synchronous version.
                    outputResults.RubyGems_Extended = await StrongDataReader.ReadAllAsync<Tables.RubyGems_Extended>(readerResult).ConfigureAwait(false);
                    // Awaited so the reader is on the second result set before the version rows
                    // are read.
                    await readerResult.Reader.NextResultAsync().ConfigureAwait(false);
                    outputResults.RubyGemVersions_Extended = await StrongDataReader.ReadAllAsync<Tables.RubyGemVersions_Extended>(readerResult).ConfigureAwait(false);
                    // Mirrors the synchronous method's final advance; its result is likewise
                    // ignored.
                    await readerResult.Reader.NextResultAsync().ConfigureAwait(false);
                }
                return outputResults;
            }

            /// <summary>
            /// Lists extended version rows for one gem in a feed; Version_Text defaults to null and
            /// is sent as null when the caller omits it.
            /// </summary>
            public IEnumerable<Tables.RubyGemVersions_Extended> RubyGems_GetGemVersions(
                Int32? Feed_Id,
                String Gem_Name,
                String Version_Text = null
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Gem_Name", DbType.AnsiString, 200, ParameterDirection.Input, Gem_Name),
                    new GenericDbParameter("@Version_Text", DbType.AnsiString, 50, ParameterDirection.Input, Version_Text)
                };
                return this.EnumerateTable<Tables.RubyGemVersions_Extended>("RubyGems_GetGemVersions", parameters);
            }

            /// <summary>
            /// Asynchronous twin of RubyGems_GetGemVersions; it returns the same rows as an IList.
            /// </summary>
            public Task<IList<Tables.RubyGemVersions_Extended>> RubyGems_GetGemVersionsAsync(
                Int32? Feed_Id,
                String Gem_Name,
                String Version_Text = null
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Gem_Name", DbType.AnsiString, 200, ParameterDirection.Input, Gem_Name),
                    new GenericDbParameter("@Version_Text", DbType.AnsiString, 50, ParameterDirection.Input, Version_Text)
                };
                return this.ExecuteTableAsync<Tables.RubyGemVersions_Extended>("RubyGems_GetGemVersions", parameters);
            }

            /// <summary>
            /// Takes only the feed, so the procedure covers every gem in that feed, and it returns
            /// gem-level RubyGems_Extended rows rather than version rows.
            /// </summary>
            public IEnumerable<Tables.RubyGems_Extended> RubyGems_GetLatestGemVersions(
                Int32? Feed_Id
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id)
                };
                return this.EnumerateTable<Tables.RubyGems_Extended>("RubyGems_GetLatestGemVersions", parameters);
            }

            /// <summary>
            /// Asynchronous twin of RubyGems_GetLatestGemVersions; it sends only the feed parameter
            /// and returns the rows as an IList.
            /// </summary>
            public Task<IList<Tables.RubyGems_Extended>> RubyGems_GetLatestGemVersionsAsync(
                Int32? Feed_Id
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id)
                };
                return this.ExecuteTableAsync<Tables.RubyGems_Extended>("RubyGems_GetLatestGemVersions", parameters);
            }

            /// <summary>
            /// Asks for popular gems in a feed, capped by the nullable Max_Count; the rows are
            /// mapped to RubyGems_Extended and returned as an IEnumerable.
            /// </summary>
            public IEnumerable<Tables.RubyGems_Extended> RubyGems_GetPopularGems(
                Int32? Feed_Id,
                Int32? Max_Count
            )
            {
                GenericDbParameter[] parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Max_Count", DbType.Int32, 0, ParameterDirection.Input, Max_Count)
                };
                return this.EnumerateTable<Tables.RubyGems_Extended>("RubyGems_GetPopularGems", parameters);
            }
        }
    }
}
