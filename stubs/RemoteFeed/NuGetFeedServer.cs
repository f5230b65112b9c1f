// Stand-in for a remote NuGet (OData v2) feed that a connector points at: serves the .nupkg files
// of a folder over HTTP on 127.0.0.1, answering Packages(), Search() and their /$count as the
// framework's NuGetFeed client asks, with the library's own OData $filter/$orderby parsers.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Privobex.ProGet.Feeds.NuGet;
using Privobex.ProGet.OData;
using Privobex.ProGet.Packages;

namespace RemoteFeed
{
    public sealed class NuGetFeedServer : IDisposable
    {
        private static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";
        private static readonly XNamespace D = "http://schemas.microsoft.com/ado/2007/08/dataservices";
        private static readonly XNamespace M = "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata";
        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;

        public NuGetFeedServer(string folder)
        {
            this.folder = folder;
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            var port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();

            this.Url = "http://127.0.0.1:" + port + "/nuget/";
            this.listener.Prefixes.Add(this.Url);
            this.listener.Start();
            Task.Run(this.ServeAsync);
        }

        public string Url { get; }

        public void Dispose() => this.listener.Close();

        private async Task ServeAsync()
        {
            while (this.listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await this.listener.GetContextAsync().ConfigureAwait(false);
                }
                catch
                {
                    return;
                }

                try
                {
                    var body = Encoding.UTF8.GetBytes(this.Answer(context.Request));
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                catch (Exception ex)
                {
                    context.Response.StatusCode = ex is FileNotFoundException ? 404 : 400;
                }
                context.Response.Close();
            }
        }

        private string Answer(HttpListenerRequest request)
        {
            var path = request.Url.AbsolutePath.Substring(new Uri(this.Url).AbsolutePath.Length);
            var args = request.QueryString;
            var packages = Directory.EnumerateFiles(this.folder, "*.nupkg")
                .Select(f => new ProGetFeedPackage(NuGetPackage.ReadFromNupkgFile(f)));

            if (path.StartsWith("Search()", StringComparison.Ordinal))
            {
                var term = (args["searchTerm"] ?? string.Empty).Trim('\'');
                var prerelease = args["includePrerelease"] == "true";
                packages = packages.Where(p => (prerelease || string.IsNullOrEmpty(p.Version.SpecialVersion))
                    && (p.Id + " " + p.Title + " " + p.Tags).IndexOf(term, StringComparison.OrdinalIgnoreCase) >= 0);
            }
            else if (!path.StartsWith("Packages()", StringComparison.Ordinal))
            {
                throw new FileNotFoundException();
            }

            packages = packages.ApplyODataFilter(args["$filter"]).ToList();
            if (path.EndsWith("/$count", StringComparison.Ordinal))
                return packages.Count().ToString();

            var total = packages.Count();
            packages = packages.ApplyODataOrderBy(args["$orderby"]).Skip(int.Parse(args["$skip"] ?? "0")).Take(int.Parse(args["$top"] ?? int.MaxValue.ToString()));

            var feed = new XElement(Atom + "feed", new XAttribute(XNamespace.Xmlns + "d", D), new XAttribute(XNamespace.Xmlns + "m", M));
            if (args["$inlinecount"] == "allpages")
                feed.Add(new XElement(M + "count", total));

            foreach (var p in packages)
            {
                feed.Add(new XElement(Atom + "entry",
                    new XElement(Atom + "title", p.Id),
                    new XElement(Atom + "summary", p.Summary),
                    new XElement(Atom + "author", new XElement(Atom + "name", string.Join(", ", p.Authors))),
                    new XElement(Atom + "content", new XAttribute("type", "application/zip"), new XAttribute("src", this.Url + "package/" + p.Id + "/" + p.Version)),
                    new XElement(M + "properties", p.GetAllProperties().Where(i => i.PropertyValue != null).Select(i => new XElement(D + i.PropertyName, EdmType(i.PropertyValue), i.PropertyValue is DateTime d ? d.ToString("o") : i.PropertyValue is bool b ? (b ? "true" : "false") : i.PropertyValue.ToString())))
                ));
            }

            return feed.ToString();
        }

        private static XAttribute EdmType(object value)
        {
            var type = value is int ? "Edm.Int32" : value is long ? "Edm.Int64" : value is bool ? "Edm.Boolean" : value is DateTime ? "Edm.DateTime" : null;
            return type != null ? new XAttribute(M + "type", type) : null;
        }
    }
}
