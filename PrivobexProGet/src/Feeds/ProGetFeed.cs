/*
 * Turns a feed row from the database into an object with read-only typed properties and a public
 * URL. The static GetFeed overloads look the row up by id or by name and return null when none is
 * found. The constructor copies the fields, parses the type and asks FeedExtensions for the
 * storage folder. The URL is built on the first read of ProGetBaseUrl and then cached for the
 * object's life.
 */
using System;
using System.Web;
using Privobex.ProGet.Data;

namespace Privobex.ProGet.Feeds
{
    public sealed class ProGetFeed : IDisposable
    {
        private Lazy<string> getBaseUrl;

        internal ProGetFeed(Privobex.ProGet.Data.Tables.Feeds f)
        {
            this.FeedId = f.Feed_Id;
            this.FeedName = f.Feed_Name;
            this.FeedDescription = f.Feed_Description;
            // Parsing ignores case, so a type name of "npm" gives Npm; a name that is not in
            // ProGetFeedType throws ArgumentException.
            this.FeedType = (ProGetFeedType)Enum.Parse(typeof(ProGetFeedType), f.FeedType_Name, true);
            this.CacheConnectors = f.Cache_Connectors_Indicator;
            this.IsActive = f.Active_Indicator;
            this.DropPath = f.DropPath_Text;
            this.StoragePath = f.GetDiskPath();

            // This is deferred, so HttpContext is read only when the URL is first needed; the Lazy
            // runs the builder once, and later reads reuse that first result.
            this.getBaseUrl = new Lazy<string>(this.GetProGetBaseUrl);
        }

        public int FeedId { get; }
        public string FeedName { get; }
        public string FeedDescription { get; }
        public ProGetFeedType FeedType { get; }
        public bool CacheConnectors { get; }
        public bool IsActive { get; }
        public string DropPath { get; }
        public string StoragePath { get;  }
        public string ProGetBaseUrl { get { return this.getBaseUrl.Value; } }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public static ProGetFeed GetFeed(int feedId)
        {
            var f = DB.Feeds_GetFeed(feedId, null);
            if (f == null)
                return null;

            return new ProGetFeed(f);
        }
        public static ProGetFeed GetFeed(string feedName)
        {
            var f = DB.Feeds_GetFeed(null, feedName);
            if (f == null)
                return null;

            return new ProGetFeed(f);
        }

        private void Dispose(bool disposing)
        {
        }
        private string GetProGetBaseUrl()
        {
            var url = ProGetConfig.Web.BaseUrl;
            if (string.IsNullOrEmpty(url))
            {
                var m = HttpContext.Current?.Request?.Url;
                if (m != null)
                {
                    url = m.Scheme + "://" + m.Authority + "/";
                }
                else
                {
                    url = "/";
                }
            }
            else
            {
                // Trimming and then appending leaves exactly one trailing slash, whether the
                // configured base had none or several.
                url = url.TrimEnd('/') + "/";
            }

            // For example, a feed of type Npm named "my feed", with no configured base and no
            // current request, gives "/npm/my%20feed/".
            return url + Uri.EscapeDataString(this.FeedType.ToString().ToLowerInvariant()) + "/" + Uri.EscapeDataString(this.FeedName) + "/";
        }
    }
    
    public enum ProGetFeedType
    {
        NuGet,
        Chocolatey,
        Deployment,
        Npm,
        Bower,
        Maven,
        ProGet
    }
}
