/*
 * Runs the feed and connector procedures of the DB class end to end. Each test creates its own
 * feed or connector under a fresh name, reads it back through the single-row and multi-result-set
 * getters, checks defaults, ordering and conditional deletes, and removes what it made at the end.
 * Several checks use case-changed names, rule numbers and request counts, so they fix how the
 * procedures match and number rows, not only that the calls succeed.
 */
using System;
using System.Linq;
using Privobex.Data;
using Privobex.ProGet.Data;
using Xunit;

namespace ProGet.Tests.Data
{
    public class FeedsTests
    {
        /// <summary>
        /// Names are "t" plus the 32 hex digits of a new GUID, so no two calls, tests or runs share
        /// a name.
        /// </summary>
        private static string NewName() => "t" + Guid.NewGuid().ToString("N");

        [Fact]
        public void FeedIsCreatedFoundListedAndDeleted()
        {
            var name = NewName();
            var feedId = DB.Feeds_CreateFeed(name, "NuGet");
            DB.Feeds_SetFeedProperty(feedId, Feed_Description: "described", Active_Indicator: YNIndicator.No);

            var byId = DB.Feeds_GetFeed(feedId);
            Assert.Equal(name, byId.Feed_Name);
            Assert.Equal("described", byId.Feed_Description);
            Assert.Equal(YNIndicator.No, byId.Active_Indicator);
            // Cache_Connectors_Indicator was never set, so Yes is the value a new feed gets.
            Assert.Equal(YNIndicator.Yes, byId.Cache_Connectors_Indicator);
            // Looking up the upper-cased name finds the same feed, so feed names match without
            // regard to case.
            Assert.Equal(feedId, DB.Feeds_GetFeed(Feed_Name: name.ToUpperInvariant()).Feed_Id);
            // Passing No leaves out this inactive feed and Yes includes it. So the argument
            // decides whether inactive feeds are listed; it is not the Active_Indicator value to
            // match.
            Assert.DoesNotContain(DB.Feeds_GetFeeds(YNIndicator.No), f => f.Feed_Id == feedId);
            Assert.Contains(DB.Feeds_GetFeeds(YNIndicator.Yes), f => f.Feed_Id == feedId);

            DB.Feeds_DeleteFeed(feedId);
            Assert.Null(DB.Feeds_GetFeed(feedId));
        }

        [Fact]
        public void ConnectorIsAttachedAndReadWithItsFeed()
        {
            var feedName = NewName();
            var feedId = DB.Feeds_CreateFeed(feedName, "Npm");
            var connectorId = DB.Connectors_CreateOrUpdateConnector("Npm", NewName(), "http://127.0.0.1:1/npm", null, "user", null, 30);
            DB.Feeds_AddFeedConnector(feedId, connectorId);

            var connector = DB.Connectors_GetConnector(connectorId);
            Assert.Equal("user", connector.User_Name);
            Assert.Equal(30, connector.Timeout_Period);
            // MetadataCache_Enabled_Indicator was not passed, so No is a new connector's default.
            Assert.Equal(YNIndicator.No, connector.MetadataCache_Enabled_Indicator);
            Assert.Equal(connectorId, DB.Connectors_GetConnectors(feedId).Single().Connector_Id);

            var npmFeed = DB.Feeds_GetNpmFeed(Feed_Name: feedName);
            Assert.Equal(feedId, npmFeed.Feeds.Single().Feed_Id);
            // The Npm feed getter returns several result sets. Its extended connector rows carry
            // the feed's name beside the connector id, and here there is exactly one such row.
            var feedConnector = npmFeed.FeedConnectors_Extended.Single();
            Assert.Equal(connectorId, feedConnector.Connector_Id);
            Assert.Equal(feedName, feedConnector.Feed_Name);

            // The link is removed and checked empty before the connector and then the feed are
            // deleted.
            DB.Feeds_DeleteFeedConnector(feedId, connectorId);
            Assert.Empty(DB.Feeds_GetFeedConnectors(feedId));
            DB.Connectors_DeleteConnector(connectorId);
            DB.Feeds_DeleteFeed(feedId);
        }

        [Fact]
        public void RulesFiltersAdaptersAndAccessRulesKeepTheirOrder()
        {
            var feedId = DB.Feeds_CreateFeed(NewName(), "NuGet");
            var first = DB.FeedRetentionRules_CreateOrUpdateRule(feedId, YNIndicator.Yes, null, 5, null, null, null, null, null, null);
            var second = DB.FeedRetentionRules_CreateOrUpdateRule(feedId, null, null, 10, null, "a*", null, 1024L, YNIndicator.Yes, null);
            // The feed's first two retention rules are expected as numbers 1 and 2, the values
            // later passed as rule ids.
            Assert.Equal(new int?[] { 1, 2 }, new[] { first, second });
            DB.FeedRetentionRules_ResequenceRule(feedId, second, first);
            // Resequencing second ahead of first reverses the order: KeepVersions_Count reads 10
            // then 5, where the rules were created as 5 then 10.
            Assert.Equal(new int?[] { 10, 5 }, DB.FeedRetentionRules_GetRules(feedId).Select(r => r.KeepVersions_Count));

            DB.FeedPackageFilters_CreateOrUpdatePackageFilter(feedId, "one", "<Filter A=\"1\" />");
            DB.FeedPackageFilters_CreateOrUpdatePackageFilter(feedId, "two", "<Filter A=\"2\" />");
            DB.FeedAdapters_CreateOrUpdateFeedAdapter(feedId, null, "adapter", "TEST", "config");
            DB.FeedPackageAccessRules_CreateOrUpdateRule(feedId, "first", "<Rule />");
            DB.FeedPackageAccessRules_CreateOrUpdateRule(feedId, "second", "<Rule />");
            // Filter number 1 is the first one created, "one", so only "two" should remain below.
            DB.FeedPackageFilters_DeletePackageFilter(feedId, 1);

            var config = DB.Feeds_GetExtendedConfiguration(feedId);
            Assert.Equal("two", config.FeedPackageFilters.Single().PackageFilter_Name);
            Assert.Equal("config", config.FeedAdapters.Single().FeedAdapter_Configuration);
            // Access rules come back in creation order. Connectors is empty because no connector
            // was attached to this feed.
            Assert.Equal(new[] { "first", "second" }, config.FeedPackageAccessRules.Select(r => r.PackageAccessRule_Name));
            Assert.Empty(config.Connectors);
            DB.Feeds_DeleteFeed(feedId);
        }

        [Fact]
        public void ChunkedUploadPartsAreRecorded()
        {
            var feedId = DB.Feeds_CreateFeed(NewName(), "ProGet");
            var uploadId = Guid.NewGuid().ToString();
            // The upload expects 10 bytes in all, and the two parts added below (6 and 4 bytes, at
            // indexes 0 and 1) sum to that.
            DB.ChunkedUploads_StartUpload(feedId, uploadId, 10L, DateTime.UtcNow, 6L);
            DB.ChunkedUploads_AddPart(feedId, uploadId, 0, 6L, DateTime.UtcNow);
            DB.ChunkedUploads_AddPart(feedId, uploadId, 1, 4L, DateTime.UtcNow);

            var uploads = DB.ChunkedUploads_GetUploads(feedId);
            Assert.Equal(10L, uploads.ChunkedUploads.Single().Expected_Length);
            Assert.Equal(new[] { 6L, 4L }, uploads.ChunkedUploadParts.Select(p => p.Part_Size));

            DB.ChunkedUploads_DeleteUpload(feedId, uploadId);
            // Deleting the upload also removes its parts; the feed is new, so any part listed
            // could only have come from this upload.
            Assert.Empty(DB.ChunkedUploads_GetUploads(feedId).ChunkedUploadParts);
            DB.Feeds_DeleteFeed(feedId);
        }

        [Fact]
        public void CachedResponseIsDeletedOnlyWhenUnchanged()
        {
            var connectorId = DB.Connectors_CreateOrUpdateConnector("NuGet", NewName(), "http://127.0.0.1:1/nuget", null, null, null, 10);
            // A GUID's 16 bytes serve as a request hash that no other test shares.
            var hash = Guid.NewGuid().ToByteArray();
            DB.Connectors_UpdateCachedResponse(connectorId, hash, new byte[] { 1 }, "text/plain", 2, new byte[] { 4, 2 });

            var response = DB.Connectors_GetCachedResponse(connectorId, hash);
            Assert.Equal(new byte[] { 4, 2 }, response.Content_Bytes);
            // A request count one below the stored one leaves the row in place. The delete goes
            // ahead only when the date and count given still match the row, so a response whose
            // count has changed since it was read survives.
            DB.Connectors_DeleteCachedResponse(response.ConnectorResponse_Id, response.Populated_Date, response.Request_Count - 1);
            Assert.NotNull(DB.Connectors_GetCachedResponse(connectorId, hash));

            var slim = DB.Connectors_GetCachedResponses(connectorId).ConnectorResponses_Slim.Single();
            // The slim listing gives the current id, date and count, and with all three matching,
            // the row is deleted.
            DB.Connectors_DeleteCachedResponse(slim.ConnectorResponse_Id, slim.Populated_Date, slim.Request_Count);
            Assert.Null(DB.Connectors_GetCachedResponse(connectorId, hash));
            DB.Connectors_DeleteConnector(connectorId);
        }
    }
}
