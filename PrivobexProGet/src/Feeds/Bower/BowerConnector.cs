using System.Threading.Tasks;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Feeds.Bower
{
    /// <summary>
    /// A connector to a remote Bower registry; the remote end does not report a package count.
    /// </summary>
    public sealed class BowerConnector : Connector
    {
        public BowerConnector(Connectors data) : base(data)
        {
        }

        public override Task<long?> GetPackageCountAsync() => Task.FromResult<long?>(null);
    }
}
