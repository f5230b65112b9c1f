// Stand-in for a remote NuGet (OData v2) feed that a connector points at: serves the .nupkg files
// of a folder over HTTP on 127.0.0.1, answering Packages(), Search() and their /$count as the
// framework's NuGetFeed client asks, with the library's own OData $filter/$orderby parsers and
// Atom formatter.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using Privobex.ProGet.Feeds.NuGet;
using Privobex.ProGet.OData;
using Privobex.ProGet.Packages;

namespace RemoteFeed
{
    public sealed class NuGetFeedServer : IDisposable
    {
        private static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";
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

            // Entries are written by the library's own Atom formatter.
            var text = new StringBuilder();
            using (var xml = XmlWriter.Create(text))
            {
                xml.WriteStartElement("feed", Atom.NamespaceName);
                if (args["$inlinecount"] == "allpages")
                    xml.WriteElementString("count", M.NamespaceName, total.ToString());
                PackageAtomFormatter.WriteAtomData(packages, xml, this.Url, "nuget");
                xml.WriteEndElement();
            }

            return text.ToString();
        }
    }
}
