/*
 * Wraps each VSIX package stored procedure in a typed method on the partial DB.Context class, so
 * callers pass C# values instead of building database parameters. Every method follows the same
 * path: it builds an array of GenericDbParameter objects whose names, DbTypes and sizes must match
 * the procedure's declared parameters, then hands the procedure name and the array to one of the
 * context's execution helpers. Creates, updates and deletes go through ExecuteNonQuery or
 * ExecuteNonQueryAsync and return nothing. Reads map rows to VsixPackages or VsixPackages_Latest,
 * through EnumerateTable for the synchronous form and ExecuteTableAsync for the asynchronous form.
 * A package version is keyed by feed, package id and four separate integer version parts rather
 * than by a single version string.
 */
using System;
using System.Threading.Tasks;
using Privobex.Data;
using System.Collections.Generic;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    { 
        partial class Context
        {
            /// <summary>Invokes the VsixPackages_CreateOrUpdatePackage stored procedure asynchronously.</summary>
            public Task VsixPackages_CreateOrUpdatePackageAsync(int? Feed_Id, string Package_Id, int? Major_Number, int? Minor_Number, int? Build_Number, int? Revision_Number, string Tags_Csv, string DisplayName_Text, string Icon_Path, string PreviewImage_Path, string Author_Text, string Description_Text, byte[] Manifest_Bytes, DateTime? Published_Date, YNIndicator? Cached_Indicator, byte[] PackageHash_Bytes, long? Package_Size)
            {
                // The sizes are the lengths declared to the provider for each value: 100 for most
                // text and paths, 1000 for the description and 20 for the hash bytes. The manifest
                // uses -1 instead of a fixed limit. If a column changes length in the procedure,
                // the matching size here must change with it. The cached indicator is sent as the
                // enum member's ToString name in a one-character fixed-length ANSI parameter, and
                // a null indicator is passed as null rather than as a name.
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0).SetValue(Feed_Id),
                    new GenericDbParameter("@Package_Id", System.Data.DbType.AnsiString, 100).SetValue(Package_Id),
                    new GenericDbParameter("@Major_Number", System.Data.DbType.Int32, 0).SetValue(Major_Number),
                    new GenericDbParameter("@Minor_Number", System.Data.DbType.Int32, 0).SetValue(Minor_Number),
                    new GenericDbParameter("@Build_Number", System.Data.DbType.Int32, 0).SetValue(Build_Number),
                    new GenericDbParameter("@Revision_Number", System.Data.DbType.Int32, 0).SetValue(Revision_Number),
                    new GenericDbParameter("@Tags_Csv", System.Data.DbType.String, 100).SetValue(Tags_Csv),
                    new GenericDbParameter("@DisplayName_Text", System.Data.DbType.String, 100).SetValue(DisplayName_Text),
                    new GenericDbParameter("@Icon_Path", System.Data.DbType.AnsiString, 100).SetValue(Icon_Path),
                    new GenericDbParameter("@PreviewImage_Path", System.Data.DbType.AnsiString, 100).SetValue(PreviewImage_Path),
                    new GenericDbParameter("@Author_Text", System.Data.DbType.String, 100).SetValue(Author_Text),
                    new GenericDbParameter("@Description_Text", System.Data.DbType.String, 1000).SetValue(Description_Text),
                    new GenericDbParameter("@Manifest_Bytes", System.Data.DbType.Binary, -1).SetValue(Manifest_Bytes),
                    new GenericDbParameter("@Published_Date", System.Data.DbType.DateTime, 0).SetValue(Published_Date),
                    new GenericDbParameter("@Cached_Indicator", System.Data.DbType.AnsiStringFixedLength, 1).SetValue(Cached_Indicator.HasValue ? Cached_Indicator.Value.ToString() : null),
                    new GenericDbParameter("@PackageHash_Bytes", System.Data.DbType.Binary, 20).SetValue(PackageHash_Bytes),
                    new GenericDbParameter("@Package_Size", System.Data.DbType.Int64, 0).SetValue(Package_Size)};
                // The helper's task is returned directly instead of being awaited, so this method
                // is not async and reads nothing back. Callers must await the returned task to see
                // when the procedure completes or whether it fails.
                return this.ExecuteNonQueryAsync("VsixPackages_CreateOrUpdatePackage", parameters);
            }

            /// <summary>Invokes the VsixPackages_DeletePackage stored procedure.</summary>
            public void VsixPackages_DeletePackage(int? Feed_Id, string Package_Id, int? Major_Number, int? Minor_Number, int? Build_Number, int? Revision_Number)
            {
                // These six parameters mirror the first six of the create-or-update call, with
                // identical names, types and sizes. A version is addressed here by the same feed,
                // id and four-part number.
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0).SetValue(Feed_Id),
                    new GenericDbParameter("@Package_Id", System.Data.DbType.AnsiString, 100).SetValue(Package_Id),
                    new GenericDbParameter("@Major_Number", System.Data.DbType.Int32, 0).SetValue(Major_Number),
                    new GenericDbParameter("@Minor_Number", System.Data.DbType.Int32, 0).SetValue(Minor_Number),
                    new GenericDbParameter("@Build_Number", System.Data.DbType.Int32, 0).SetValue(Build_Number),
                    new GenericDbParameter("@Revision_Number", System.Data.DbType.Int32, 0).SetValue(Revision_Number)};
                // This synchronous variant blocks until the procedure finishes, and there is no
                // output parameter or result set to read.
                this.ExecuteNonQuery("VsixPackages_DeletePackage", parameters);
            }

            /// <summary>Invokes the VsixPackages_DeletePackage stored procedure asynchronously.</summary>
            public Task VsixPackages_DeletePackageAsync(int? Feed_Id, string Package_Id, int? Major_Number, int? Minor_Number, int? Build_Number, int? Revision_Number)
            {
                // This array is a copy of the one in the synchronous delete. Any change to a name,
                // type or size must be repeated in both methods, or the two variants will call the
                // procedure differently.
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0).SetValue(Feed_Id),
                    new GenericDbParameter("@Package_Id", System.Data.DbType.AnsiString, 100).SetValue(Package_Id),
                    new GenericDbParameter("@Major_Number", System.Data.DbType.Int32, 0).SetValue(Major_Number),
                    new GenericDbParameter("@Minor_Number", System.Data.DbType.Int32, 0).SetValue(Minor_Number),
                    new GenericDbParameter("@Build_Number", System.Data.DbType.Int32, 0).SetValue(Build_Number),
                    new GenericDbParameter("@Revision_Number", System.Data.DbType.Int32, 0).SetValue(Revision_Number)};
                // The task is returned unawaited, as in the async create-or-update.
                return this.ExecuteNonQueryAsync("VsixPackages_DeletePackage", parameters);
            }

            /// <summary>Invokes the VsixPackages_GetLatest stored procedure.</summary>
            public IEnumerable<VsixPackages_Latest> VsixPackages_GetLatest(int? Feed_Id)
            {
                // Feed_Id is the only input, so the result covers one feed as a whole rather than
                // a single package.
                var parameters = new GenericDbParameter[] { new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0).SetValue(Feed_Id) };
                // EnumerateTable maps each row to VsixPackages_Latest, which is the same row type
                // that the search procedure returns.
                return this.EnumerateTable<VsixPackages_Latest>("VsixPackages_GetLatest", parameters);
            }

            /// <summary>Invokes the VsixPackages_GetLatest stored procedure asynchronously.</summary>
            public Task<IList<VsixPackages_Latest>> VsixPackages_GetLatestAsync(int? Feed_Id)
            {
                // This has the same single Feed_Id parameter as the synchronous GetLatest.
                var parameters = new GenericDbParameter[] { new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0).SetValue(Feed_Id) };
                // The async form produces an IList wrapped in a Task, whereas the synchronous form
                // is typed as IEnumerable.
                return this.ExecuteTableAsync<VsixPackages_Latest>("VsixPackages_GetLatest", parameters);
            }

            /// <summary>Invokes the VsixPackages_GetPackages stored procedure.</summary>
            public IEnumerable<VsixPackages> VsixPackages_GetPackages(int? Feed_Id, string Package_Id = default(string), int? Major_Number = default(int?), int? Minor_Number = default(int?), int? Build_Number = default(int?), int? Revision_Number = default(int?))
            {
                // Every parameter except Feed_Id defaults to null. A caller can therefore pass
                // only a feed, or add the id and any of the version parts. How nulls narrow the
                // query is decided by the procedure, not here.
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0).SetValue(Feed_Id),
                    new GenericDbParameter("@Package_Id", System.Data.DbType.AnsiString, 100).SetValue(Package_Id),
                    new GenericDbParameter("@Major_Number", System.Data.DbType.Int32, 0).SetValue(Major_Number),
                    new GenericDbParameter("@Minor_Number", System.Data.DbType.Int32, 0).SetValue(Minor_Number),
                    new GenericDbParameter("@Build_Number", System.Data.DbType.Int32, 0).SetValue(Build_Number),
                    new GenericDbParameter("@Revision_Number", System.Data.DbType.Int32, 0).SetValue(Revision_Number)};
                // Rows map to the full VsixPackages type, unlike GetLatest and SearchPackages,
                // which return VsixPackages_Latest.
                return this.EnumerateTable<VsixPackages>("VsixPackages_GetPackages", parameters);
            }

            /// <summary>Invokes the VsixPackages_GetPackages stored procedure asynchronously.</summary>
            public Task<IList<VsixPackages>> VsixPackages_GetPackagesAsync(int? Feed_Id, string Package_Id = default(string), int? Major_Number = default(int?), int? Minor_Number = default(int?), int? Build_Number = default(int?), int? Revision_Number = default(int?))
            {
                // The optional parameters and defaults are identical to the synchronous
                // GetPackages, so the two must be kept in step.
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0).SetValue(Feed_Id),
                    new GenericDbParameter("@Package_Id", System.Data.DbType.AnsiString, 100).SetValue(Package_Id),
                    new GenericDbParameter("@Major_Number", System.Data.DbType.Int32, 0).SetValue(Major_Number),
                    new GenericDbParameter("@Minor_Number", System.Data.DbType.Int32, 0).SetValue(Minor_Number),
                    new GenericDbParameter("@Build_Number", System.Data.DbType.Int32, 0).SetValue(Build_Number),
                    new GenericDbParameter("@Revision_Number", System.Data.DbType.Int32, 0).SetValue(Revision_Number)};
                // This yields the same rows as the synchronous call, collected into an IList.
                return this.ExecuteTableAsync<VsixPackages>("VsixPackages_GetPackages", parameters);
            }

            /// <summary>Invokes the VsixPackages_SearchPackages stored procedure.</summary>
            public IEnumerable<VsixPackages_Latest> VsixPackages_SearchPackages(int? Feed_Id, string Search_Term)
            {
                // The search term is Unicode with size -1 rather than a fixed length. Feed_Id
                // limits the search to one feed.
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0).SetValue(Feed_Id),
                    new GenericDbParameter("@Search_Term", System.Data.DbType.String, -1).SetValue(Search_Term)};
                // Search results share the VsixPackages_Latest row type with GetLatest, so callers
                // can treat both lists alike.
                return this.EnumerateTable<VsixPackages_Latest>("VsixPackages_SearchPackages", parameters);
            }

            /// <summary>Invokes the VsixPackages_SearchPackages stored procedure asynchronously.</summary>
            public Task<IList<VsixPackages_Latest>> VsixPackages_SearchPackagesAsync(int? Feed_Id, string Search_Term)
            {
                // This has the same two parameters, types and sizes as the synchronous search.
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0).SetValue(Feed_Id),
                    new GenericDbParameter("@Search_Term", System.Data.DbType.String, -1).SetValue(Search_Term)};
                // The task is returned unawaited and resolves to the list of matching rows.
                return this.ExecuteTableAsync<VsixPackages_Latest>("VsixPackages_SearchPackages", parameters);
            }
        }
    }
}
