using System.Threading.Tasks;
using Privobex.NuGet.Packages;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Feeds.NuGet
{
    /// <summary>
    /// A connector to a remote NuGet (OData) feed.
    /// </summary>
    public sealed class NuGetConnector : Connector
    {
        public NuGetConnector(Connectors data) : base(data)
        {
        }

        public override Task<long?> GetPackageCountAsync() => Task.Run(() => (long?)new Privobex.NuGet.Packages.NuGetFeed(this.ConnectorUrl).QueryCount(new PackageQueryOptions()));
    }
}
