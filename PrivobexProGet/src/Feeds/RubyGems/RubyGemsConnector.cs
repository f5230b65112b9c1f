using System.Threading.Tasks;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Feeds.RubyGems
{
    /// <summary>
    /// A connector to a remote RubyGems repository; the remote end does not report a package count.
    /// </summary>
    public sealed class RubyGemsConnector : Connector
    {
        public RubyGemsConnector(Connectors data) : base(data)
        {
        }

        public override Task<long?> GetPackageCountAsync() => Task.FromResult<long?>(null);
    }
}
