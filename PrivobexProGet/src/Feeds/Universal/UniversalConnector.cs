using System.Threading.Tasks;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Feeds.Universal
{
    /// <summary>
    /// A connector to a remote universal package feed; the remote end does not report a package count.
    /// </summary>
    public sealed class UniversalConnector : Connector
    {
        public UniversalConnector(Connectors data) : base(data)
        {
        }

        public override Task<long?> GetPackageCountAsync() => Task.FromResult<long?>(null);
    }
}
