using System.Threading.Tasks;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Feeds.Asset
{
    /// <summary>
    /// A connector to a remote asset directory; the remote end does not report a package count.
    /// </summary>
    public sealed class AssetConnector : Connector
    {
        public AssetConnector(Connectors data) : base(data)
        {
        }

        public override Task<long?> GetPackageCountAsync() => Task.FromResult<long?>(null);
    }
}
