/*
 * Extends the database context with feed creation: an obsolete async wrapper forwards
 * synchronously to Feeds_CreateOrUpdateRubyGemsFeed, and a private helper creates a feed, then
 * applies optional properties in a second call only when some were given.
 */
using System;
using System.Threading.Tasks;

using Privobex.Data;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        /// <summary>
        /// The complete suite of methods and compiled queries for interacting with the target database.
        /// </summary>
        public sealed partial class Context : ProGetDatabaseContext
        {
            public Context()
            {
            }
            /// <summary>
            /// The static DB wrappers construct contexts with false here.
            /// </summary>
            public Context(bool keepConnection)
                : base(keepConnection)
            {
            }

            /// <summary>
            /// CreateOrUpdateRubyGemsFeed partial-method declaration
            /// </summary>
            [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeed instead.", true)]
            public Task<int?> Feeds_CreateOrUpdateRubyGemsFeedAsync(int? Feed_Id, string Feed_Name, string Feed_Description, YNIndicator? Active_Indicator, YNIndicator? Cache_Connectors_Indicator, string DropPath_Text)
            {
                // The work runs synchronously before Task.FromResult wraps the result, so
                // exceptions surface at the call rather than inside the returned task.
                return Task.FromResult(this.Feeds_CreateOrUpdateRubyGemsFeed(Feed_Id, Feed_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator, DropPath_Text));
            }

            private int? CreateFeedWithProperties(string feedName, string feedType, string description = null, YNIndicator? active = null, YNIndicator? cache = null, string dropPath = null, string packageStoreXml = null)
            {
                var feedId = this.Feeds_CreateFeed(feedName, feedType);

                // Active and cache count only when equal to false. For example, description "x"
                // triggers the update, while all nulls with active true skip it.
                if (!string.IsNullOrEmpty(description) || (active != null && active == false) || (cache != null && cache == false) || !string.IsNullOrEmpty(dropPath) || !string.IsNullOrEmpty(packageStoreXml))
                {
                    this.Feeds_SetFeedProperty(feedId, null, description, active, cache, null, dropPath, null, packageStoreXml);
                }

                // The id comes from Feeds_CreateFeed, whether or not properties were set.
                return feedId;
            }
        }
    }
}
