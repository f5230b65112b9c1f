/*
 * Exposes stored procedures for package downloads, deletions, feed-sync listings, deployments,
 * promotions and package upserts as methods on the database context. Each method fills a
 * fixed-size GenericDbParameter array, one slot per argument with name, DbType, declared size,
 * direction and value. It then passes the procedure name and the array to a base executor:
 * ExecuteNonQuery for writes, EnumerateTable or ExecuteTableAsync for row reads, and
 * ExecuteScalarAsync for async writes that report an id. Most procedures have a synchronous method
 * and an Async twin that build identical arrays, so a change to any parameter's name, type, size
 * or position must be made in both. ProGetPackages_CreateOrUpdatePackage has only the synchronous
 * form.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Privobex.Data;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        public sealed partial class Context
        {
            /// <summary>
            /// Records one download through PackageDownloads_AddDownload. All six values are
            /// input-only and nothing is read back, so the method returns once the procedure call
            /// completes. The feed, package and version are passed as text rather than as ids.
            /// </summary>
            public void PackageDownloads_AddDownload(
                string Feed_Name,
                string Package_Id,
                string Version_Text,
                string User_Name,
                string IP_Address,
                string UserAgent_Name
                )
            {
                // The array length matches the argument count. Each slot gets the procedure's
                // parameter name with its @ prefix, a DbType, a declared size, and the direction.
                var @params = new GenericDbParameter[6];
                @params[0] = new GenericDbParameter("@Feed_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, Feed_Name);
                @params[1] = new GenericDbParameter("@Package_Id", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, Package_Id);
                @params[2] = new GenericDbParameter("@Version_Text", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, Version_Text);
                @params[3] = new GenericDbParameter("@User_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, User_Name);
                // The address is an AnsiString of up to 15 characters, the length of the longest
                // dotted IPv4 text 255.255.255.255. The other text fields in this method are
                // Unicode String.
                @params[4] = new GenericDbParameter("@IP_Address", System.Data.DbType.AnsiString, 15, System.Data.ParameterDirection.Input, IP_Address);
                @params[5] = new GenericDbParameter("@UserAgent_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, UserAgent_Name);

                this.ExecuteNonQuery("PackageDownloads_AddDownload", @params);
            }

            /// <summary>
            /// Builds the same six-slot array as PackageDownloads_AddDownload. It returns the Task
            /// from ExecuteNonQueryAsync directly instead of awaiting it, so completion is observed
            /// by whoever awaits the returned task.
            /// </summary>
            public Task PackageDownloads_AddDownloadAsync(
                string Feed_Name,
                string Package_Id,
                string Version_Text,
                string User_Name,
                string IP_Address,
                string UserAgent_Name
                )
            {
                var @params = new GenericDbParameter[6];
                @params[0] = new GenericDbParameter("@Feed_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, Feed_Name);
                @params[1] = new GenericDbParameter("@Package_Id", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, Package_Id);
                @params[2] = new GenericDbParameter("@Version_Text", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, Version_Text);
                @params[3] = new GenericDbParameter("@User_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, User_Name);
                @params[4] = new GenericDbParameter("@IP_Address", System.Data.DbType.AnsiString, 15, System.Data.ParameterDirection.Input, IP_Address);
                @params[5] = new GenericDbParameter("@UserAgent_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, UserAgent_Name);

                // The procedure name is identical to the synchronous twin, so both methods hit the
                // same stored procedure.
                return this.ExecuteNonQueryAsync("PackageDownloads_AddDownload", @params);
            }

            /// <summary>
            /// Reads download rows for one package version in a named feed. Downloads_Count is
            /// optional and passed as null when omitted, which leaves any row limit to the
            /// procedure. Its size is 0 because Int32 is fixed-width and needs no length.
            /// </summary>
            public IEnumerable<Tables.PackageDownloads> PackageDownloads_GetDownloads(
                string Feed_Name,
                string Package_Id,
                string Version_Text,
                int? Downloads_Count = null
                )
            {
                var @params = new GenericDbParameter[4];
                @params[0] = new GenericDbParameter("@Feed_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, Feed_Name);
                @params[1] = new GenericDbParameter("@Package_Id", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, Package_Id);
                @params[2] = new GenericDbParameter("@Version_Text", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, Version_Text);
                @params[3] = new GenericDbParameter("@Downloads_Count", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Downloads_Count);

                // Returns the sequence from EnumerateTable as-is. The async twin yields an IList
                // instead, for callers that need a count or indexing.
                return this.EnumerateTable<Tables.PackageDownloads>("PackageDownloads_GetDownloads", @params);
            }

            /// <summary>
            /// Mirrors PackageDownloads_GetDownloads slot for slot; only the executor and the
            /// return shape differ.
            /// </summary>
            public Task<IList<Tables.PackageDownloads>> PackageDownloads_GetDownloadsAsync(
                string Feed_Name,
                string Package_Id,
                string Version_Text,
                int? Downloads_Count = null
                )
            {
                var @params = new GenericDbParameter[4];
                @params[0] = new GenericDbParameter("@Feed_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, Feed_Name);
                @params[1] = new GenericDbParameter("@Package_Id", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, Package_Id);
                @params[2] = new GenericDbParameter("@Version_Text", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, Version_Text);
                @params[3] = new GenericDbParameter("@Downloads_Count", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Downloads_Count);

                return this.ExecuteTableAsync<Tables.PackageDownloads>("PackageDownloads_GetDownloads", @params);
            }

            /// <summary>
            /// Lists deleted-package records. Feed_Id has no default and must be supplied, though
            /// it may be null. Since_Date defaults to null when omitted.
            /// </summary>
            public IEnumerable<Tables.DeletedPackages> Packages_GetDeletedPackages(
                int? Feed_Id,
                DateTime? Since_Date = null
                )
            {
                var @params = new GenericDbParameter[2];
                @params[0] = new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
                @params[1] = new GenericDbParameter("@Since_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, Since_Date);

                return this.EnumerateTable<Tables.DeletedPackages>("Packages_GetDeletedPackages", @params);
            }

            /// <summary>
            /// Same two slots as the synchronous method, with the rows returned through
            /// ExecuteTableAsync as a list.
            /// </summary>
            public Task<IList<Tables.DeletedPackages>> Packages_GetDeletedPackagesAsync(
                int? Feed_Id,
                DateTime? Since_Date = null
                )
            {
                var @params = new GenericDbParameter[2];
                @params[0] = new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
                @params[1] = new GenericDbParameter("@Since_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, Since_Date);

                return this.ExecuteTableAsync<Tables.DeletedPackages>("Packages_GetDeletedPackages", @params);
            }

            /// <summary>
            /// Takes the same Feed_Id and Since_Date inputs as Packages_GetDeletedPackages, sent
            /// with identical types and sizes. The rows come from Packages_GetFeedSyncPackages and
            /// are read as Packages_FeedSync.
            /// </summary>
            public IEnumerable<Tables.Packages_FeedSync> Packages_GetFeedSyncPackages(
                int? Feed_Id,
                DateTime? Since_Date = null
                )
            {
                var @params = new GenericDbParameter[2];
                @params[0] = new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
                @params[1] = new GenericDbParameter("@Since_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, Since_Date);

                return this.EnumerateTable<Tables.Packages_FeedSync>("Packages_GetFeedSyncPackages", @params);
            }

            /// <summary>
            /// Async twin of Packages_GetFeedSyncPackages with an identical parameter array.
            /// </summary>
            public Task<IList<Tables.Packages_FeedSync>> Packages_GetFeedSyncPackagesAsync(
                int? Feed_Id,
                DateTime? Since_Date = null
                )
            {
                var @params = new GenericDbParameter[2];
                @params[0] = new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
                @params[1] = new GenericDbParameter("@Since_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, Since_Date);

                return this.ExecuteTableAsync<Tables.Packages_FeedSync>("Packages_GetFeedSyncPackages", @params);
            }

            /// <summary>
            /// Every filter is optional and defaults to null, so a call with no arguments passes
            /// four nulls. Package and group names allow 200 characters and the version 100, wider
            /// than the 50-character Version_Text used by the download methods.
            /// </summary>
            public IEnumerable<Tables.PackageDeployments> Packages_GetPackageDeployments(
                int? Feed_Id = null,
                string Package_Name = null,
                string Group_Name = null,
                string Version_Text = null
                )
            {
                var @params = new GenericDbParameter[4];
                @params[0] = new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
                @params[1] = new GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name);
                @params[2] = new GenericDbParameter("@Group_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Group_Name);
                @params[3] = new GenericDbParameter("@Version_Text", System.Data.DbType.String, 100, System.Data.ParameterDirection.Input, Version_Text);

                return this.EnumerateTable<Tables.PackageDeployments>("Packages_GetPackageDeployments", @params);
            }

            /// <summary>
            /// Same four optional filters as the synchronous method, returned as a list through
            /// ExecuteTableAsync.
            /// </summary>
            public Task<IList<Tables.PackageDeployments>> Packages_GetPackageDeploymentsAsync(
                int? Feed_Id = null,
                string Package_Name = null,
                string Group_Name = null,
                string Version_Text = null
                )
            {
                var @params = new GenericDbParameter[4];
                @params[0] = new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
                @params[1] = new GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name);
                @params[2] = new GenericDbParameter("@Group_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Group_Name);
                @params[3] = new GenericDbParameter("@Version_Text", System.Data.DbType.String, 100, System.Data.ParameterDirection.Input, Version_Text);

                return this.ExecuteTableAsync<Tables.PackageDeployments>("Packages_GetPackageDeployments", @params);
            }

            /// <summary>
            /// Takes five optional text filters, all defaulting to null: package name and group
            /// (200 characters each), source and target feed names (50 each), and version (100).
            /// </summary>
            public IEnumerable<Tables.PackagePromotions_Extended> Packages_GetPackagePromotions(
                string Package_Name = null,
                string Group_Name = null,
                string From_Feed_Name = null,
                string To_Feed_Name = null,
                string Version_Text = null
                )
            {
                var @params = new GenericDbParameter[5];
                @params[0] = new GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name);
                @params[1] = new GenericDbParameter("@Group_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Group_Name);
                @params[2] = new GenericDbParameter("@From_Feed_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, From_Feed_Name);
                @params[3] = new GenericDbParameter("@To_Feed_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, To_Feed_Name);
                @params[4] = new GenericDbParameter("@Version_Text", System.Data.DbType.String, 100, System.Data.ParameterDirection.Input, Version_Text);

                return this.EnumerateTable<Tables.PackagePromotions_Extended>("Packages_GetPackagePromotions", @params);
            }

            /// <summary>
            /// Async twin with the same five slots in the same order.
            /// </summary>
            public Task<IList<Tables.PackagePromotions_Extended>> Packages_GetPackagePromotionsAsync(
                string Package_Name = null,
                string Group_Name = null,
                string From_Feed_Name = null,
                string To_Feed_Name = null,
                string Version_Text = null
                )
            {
                var @params = new GenericDbParameter[5];
                @params[0] = new GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name);
                @params[1] = new GenericDbParameter("@Group_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Group_Name);
                @params[2] = new GenericDbParameter("@From_Feed_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, From_Feed_Name);
                @params[3] = new GenericDbParameter("@To_Feed_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, To_Feed_Name);
                @params[4] = new GenericDbParameter("@Version_Text", System.Data.DbType.String, 100, System.Data.ParameterDirection.Input, Version_Text);

                return this.ExecuteTableAsync<Tables.PackagePromotions_Extended>("Packages_GetPackagePromotions", @params);
            }

            /// <summary>
            /// Packages_Count, Feed_Id and PublishedBefore_Date are all optional. The two integers
            /// go as Int32 and the date as DateTime, each with size 0.
            /// </summary>
            public IEnumerable<Tables.Packages_Combined> Packages_GetPackages(
                int? Packages_Count = null,
                int? Feed_Id = null,
                DateTime? PublishedBefore_Date = null
                )
            {
                var @params = new GenericDbParameter[3];
                @params[0] = new GenericDbParameter("@Packages_Count", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Packages_Count);
                @params[1] = new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
                @params[2] = new GenericDbParameter("@PublishedBefore_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, PublishedBefore_Date);

                return this.EnumerateTable<Tables.Packages_Combined>("Packages_GetPackages", @params);
            }

            /// <summary>
            /// Async form of Packages_GetPackages; the three slots match the synchronous method.
            /// </summary>
            public Task<IList<Tables.Packages_Combined>> Packages_GetPackagesAsync(
                int? Packages_Count = null,
                int? Feed_Id = null,
                DateTime? PublishedBefore_Date = null
                )
            {
                var @params = new GenericDbParameter[3];
                @params[0] = new GenericDbParameter("@Packages_Count", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Packages_Count);
                @params[1] = new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
                @params[2] = new GenericDbParameter("@PublishedBefore_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, PublishedBefore_Date);

                return this.ExecuteTableAsync<Tables.Packages_Combined>("Packages_GetPackages", @params);
            }

            /// <summary>
            /// Records a deletion in which group, package, version and file type arrive as byte
            /// arrays. They are sent as DbType.Binary with maximum lengths of 200, 255, 200 and 20,
            /// unlike the String parameters elsewhere in this file, so callers must encode any text
            /// themselves. Feed_Id and DeletedOn_Date have no defaults but are nullable.
            /// </summary>
            public void Packages_RecordPackageDelete(
                int? Feed_Id,
                byte[] Group_Name,
                byte[] Package_Name,
                byte[] Version_Text,
                byte[] File_Type,
                DateTime? DeletedOn_Date
                )
            {
                var @params = new GenericDbParameter[6];
                @params[0] = new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
                @params[1] = new GenericDbParameter("@Group_Name", System.Data.DbType.Binary, 200, System.Data.ParameterDirection.Input, Group_Name);
                @params[2] = new GenericDbParameter("@Package_Name", System.Data.DbType.Binary, 255, System.Data.ParameterDirection.Input, Package_Name);
                @params[3] = new GenericDbParameter("@Version_Text", System.Data.DbType.Binary, 200, System.Data.ParameterDirection.Input, Version_Text);
                @params[4] = new GenericDbParameter("@File_Type", System.Data.DbType.Binary, 20, System.Data.ParameterDirection.Input, File_Type);
                @params[5] = new GenericDbParameter("@DeletedOn_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, DeletedOn_Date);

                this.ExecuteNonQuery("Packages_RecordPackageDelete", @params);
            }

            /// <summary>
            /// Same six slots as Packages_RecordPackageDelete; the executor's Task is returned
            /// without awaiting.
            /// </summary>
            public Task Packages_RecordPackageDeleteAsync(
                int? Feed_Id,
                byte[] Group_Name,
                byte[] Package_Name,
                byte[] Version_Text,
                byte[] File_Type,
                DateTime? DeletedOn_Date
                )
            {
                var @params = new GenericDbParameter[6];
                @params[0] = new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
                @params[1] = new GenericDbParameter("@Group_Name", System.Data.DbType.Binary, 200, System.Data.ParameterDirection.Input, Group_Name);
                @params[2] = new GenericDbParameter("@Package_Name", System.Data.DbType.Binary, 255, System.Data.ParameterDirection.Input, Package_Name);
                @params[3] = new GenericDbParameter("@Version_Text", System.Data.DbType.Binary, 200, System.Data.ParameterDirection.Input, Version_Text);
                @params[4] = new GenericDbParameter("@File_Type", System.Data.DbType.Binary, 20, System.Data.ParameterDirection.Input, File_Type);
                @params[5] = new GenericDbParameter("@DeletedOn_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, DeletedOn_Date);

                return this.ExecuteNonQueryAsync("Packages_RecordPackageDelete", @params);
            }

            public int? Packages_RecordPackageDeployment(
                int? Feed_Id,
                string Package_Name,
                string Group_Name,
                string Version_Text,
                string Application_Name,
                string Url_Text,
                string DeploymentTarget_Name,
                DateTime? Deployment_Date,
                string DeployedBy_User_Name,
                string Description_Text,
                int? PackageDeployment_Id = null
                )
            {
                var @params = new GenericDbParameter[11];
                @params[0] = new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
                @params[1] = new GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name);
                @params[2] = new GenericDbParameter("@Group_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Group_Name);
                @params[3] = new GenericDbParameter("@Version_Text", System.Data.DbType.String, 100, System.Data.ParameterDirection.Input, Version_Text);
                // Application_Name is the only AnsiString here; the other names and text fields
                // use Unicode String.
                @params[4] = new GenericDbParameter("@Application_Name", System.Data.DbType.AnsiString, 255, System.Data.ParameterDirection.Input, Application_Name);
                @params[5] = new GenericDbParameter("@Url_Text", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, Url_Text);
                @params[6] = new GenericDbParameter("@DeploymentTarget_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, DeploymentTarget_Name);
                @params[7] = new GenericDbParameter("@Deployment_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, Deployment_Date);
                @params[8] = new GenericDbParameter("@DeployedBy_User_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, DeployedBy_User_Name);
                // Size -1 is the ADO.NET convention for a max-length parameter, so the description
                // has no declared limit, unlike the 255-character fields around it.
                @params[9] = new GenericDbParameter("@Description_Text", System.Data.DbType.String, -1, System.Data.ParameterDirection.Input, Description_Text);
                @params[10] = new GenericDbParameter("@PackageDeployment_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.InputOutput, PackageDeployment_Id);

                this.ExecuteNonQuery("Packages_RecordPackageDeployment", @params);
                // The slot is read only after ExecuteNonQuery returns, because output values are
                // filled in by then. A database null arrives as DBNull and is mapped to a null
                // int?; any other value is unboxed, so a returned 42 yields 42.
                return Convert.IsDBNull(@params[10].Value) ? null : (int?)@params[10].Value;
            }

            /// <summary>
            /// Builds the same eleven slots as Packages_RecordPackageDeployment, with index 10
            /// again marked InputOutput.
            /// </summary>
            public Task<int?> Packages_RecordPackageDeploymentAsync(
                int? Feed_Id,
                string Package_Name,
                string Group_Name,
                string Version_Text,
                string Application_Name,
                string Url_Text,
                string DeploymentTarget_Name,
                DateTime? Deployment_Date,
                string DeployedBy_User_Name,
                string Description_Text,
                int? PackageDeployment_Id = null
                )
            {
                var @params = new GenericDbParameter[11];
                @params[0] = new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
                @params[1] = new GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name);
                @params[2] = new GenericDbParameter("@Group_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Group_Name);
                @params[3] = new GenericDbParameter("@Version_Text", System.Data.DbType.String, 100, System.Data.ParameterDirection.Input, Version_Text);
                @params[4] = new GenericDbParameter("@Application_Name", System.Data.DbType.AnsiString, 255, System.Data.ParameterDirection.Input, Application_Name);
                @params[5] = new GenericDbParameter("@Url_Text", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, Url_Text);
                @params[6] = new GenericDbParameter("@DeploymentTarget_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, DeploymentTarget_Name);
                @params[7] = new GenericDbParameter("@Deployment_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, Deployment_Date);
                @params[8] = new GenericDbParameter("@DeployedBy_User_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, DeployedBy_User_Name);
                @params[9] = new GenericDbParameter("@Description_Text", System.Data.DbType.String, -1, System.Data.ParameterDirection.Input, Description_Text);
                @params[10] = new GenericDbParameter("@PackageDeployment_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.InputOutput, PackageDeployment_Id);

                // Rather than reading @params[10] itself, this passes index 10 to
                // ExecuteScalarAsync along with the array. That is the same slot the synchronous
                // method reads back.
                return this.ExecuteScalarAsync<int?>("Packages_RecordPackageDeployment", @params, 10);
            }

            /// <summary>
            /// Records a promotion between two feeds named as text and returns the id held in the
            /// last slot after the call. Version_Text comes before Group_Name here, the reverse of
            /// the deployment methods, so positional callers must follow this order.
            /// </summary>
            public int? Packages_RecordPackagePromotion(
                string Package_Name,
                string Version_Text,
                string Group_Name,
                string From_Feed_Name,
                string To_Feed_Name,
                string PromotedBy_User_Name,
                string Comments_Text,
                int? PackagePromotion_Id = null
                )
            {
                var @params = new GenericDbParameter[8];
                @params[0] = new GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name);
                @params[1] = new GenericDbParameter("@Version_Text", System.Data.DbType.String, 100, System.Data.ParameterDirection.Input, Version_Text);
                @params[2] = new GenericDbParameter("@Group_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Group_Name);
                @params[3] = new GenericDbParameter("@From_Feed_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, From_Feed_Name);
                @params[4] = new GenericDbParameter("@To_Feed_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, To_Feed_Name);
                @params[5] = new GenericDbParameter("@PromotedBy_User_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, PromotedBy_User_Name);
                @params[6] = new GenericDbParameter("@Comments_Text", System.Data.DbType.String, -1, System.Data.ParameterDirection.Input, Comments_Text);
                @params[7] = new GenericDbParameter("@PackagePromotion_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.InputOutput, PackagePromotion_Id);

                this.ExecuteNonQuery("Packages_RecordPackagePromotion", @params);
                // Index 7 is the InputOutput slot; DBNull becomes null and any other value is
                // unboxed as int?, as in the deployment method.
                return Convert.IsDBNull(@params[7].Value) ? null : (int?)@params[7].Value;
            }

            /// <summary>
            /// Async twin; it mirrors the eight slots of Packages_RecordPackagePromotion, including
            /// the InputOutput id at index 7.
            /// </summary>
            public Task<int?> Packages_RecordPackagePromotionAsync(
                string Package_Name,
                string Version_Text,
                string Group_Name,
                string From_Feed_Name,
                string To_Feed_Name,
                string PromotedBy_User_Name,
                string Comments_Text,
                int? PackagePromotion_Id = null
                )
            {
                var @params = new GenericDbParameter[8];
                @params[0] = new GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name);
                @params[1] = new GenericDbParameter("@Version_Text", System.Data.DbType.String, 100, System.Data.ParameterDirection.Input, Version_Text);
                @params[2] = new GenericDbParameter("@Group_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Group_Name);
                @params[3] = new GenericDbParameter("@From_Feed_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, From_Feed_Name);
                @params[4] = new GenericDbParameter("@To_Feed_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, To_Feed_Name);
                @params[5] = new GenericDbParameter("@PromotedBy_User_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, PromotedBy_User_Name);
                @params[6] = new GenericDbParameter("@Comments_Text", System.Data.DbType.String, -1, System.Data.ParameterDirection.Input, Comments_Text);
                @params[7] = new GenericDbParameter("@PackagePromotion_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.InputOutput, PackagePromotion_Id);

                // Passes index 7, the InputOutput slot, to ExecuteScalarAsync; the synchronous
                // method reads the same slot itself.
                return this.ExecuteScalarAsync<int?>("Packages_RecordPackagePromotion", @params, 7);
            }

            /// <summary>
            /// Inserts or updates one package with thirteen input-only values and reads nothing
            /// back. Group and package names allow 200 characters and Version_Text 50, against 100
            /// for the version in the deployment and promotion methods.
            /// </summary>
            public void ProGetPackages_CreateOrUpdatePackage(
                int? Feed_Id,
                string Group_Name,
                string Package_Name,
                string Version_Text,
                byte[] PackageMetadata_Bytes,
                DateTime? Published_Date,
                byte[] PackageHash_Bytes,
                YNIndicator? Cached_Indicator,
                long? Package_Size,
                string Title_Text,
                string Description_Text,
                string IconUrl_Text,
                string LatestVersion_Text
                )
            {
                var @params = new GenericDbParameter[13];
                @params[0] = new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
                @params[1] = new GenericDbParameter("@Group_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Group_Name);
                @params[2] = new GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name);
                @params[3] = new GenericDbParameter("@Version_Text", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, Version_Text);
                // Metadata is sent as unbounded binary (size -1), while the hash in slot 6 is
                // limited to 20 bytes.
                @params[4] = new GenericDbParameter("@PackageMetadata_Bytes", System.Data.DbType.Binary, -1, System.Data.ParameterDirection.Input, PackageMetadata_Bytes);
                @params[5] = new GenericDbParameter("@Published_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, Published_Date);
                @params[6] = new GenericDbParameter("@PackageHash_Bytes", System.Data.DbType.Binary, 20, System.Data.ParameterDirection.Input, PackageHash_Bytes);
                // A null indicator is passed as null. Otherwise the enum value's ToString, which
                // yields its member name, goes into a one-character fixed-length ANSI parameter.
                @params[7] = new GenericDbParameter("@Cached_Indicator", System.Data.DbType.AnsiStringFixedLength, 1, System.Data.ParameterDirection.Input, (Cached_Indicator == null) ? null : Cached_Indicator.Value.ToString());
                // Int64 lets sizes above Int32's limit of 2,147,483,647 bytes be passed without
                // overflow.
                @params[8] = new GenericDbParameter("@Package_Size", System.Data.DbType.Int64, 0, System.Data.ParameterDirection.Input, Package_Size);
                @params[9] = new GenericDbParameter("@Title_Text", System.Data.DbType.String, 100, System.Data.ParameterDirection.Input, Title_Text);
                @params[10] = new GenericDbParameter("@Description_Text", System.Data.DbType.String, -1, System.Data.ParameterDirection.Input, Description_Text);
                // The icon URL is limited to 100 characters like the title, and the latest-version
                // text to 50.
                @params[11] = new GenericDbParameter("@IconUrl_Text", System.Data.DbType.String, 100, System.Data.ParameterDirection.Input, IconUrl_Text);
                @params[12] = new GenericDbParameter("@LatestVersion_Text", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, LatestVersion_Text);

                this.ExecuteNonQuery("ProGetPackages_CreateOrUpdatePackage", @params);
            }
        }
    }
}
