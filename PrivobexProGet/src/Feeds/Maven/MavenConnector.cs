using System.Threading.Tasks;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Feeds.Maven
{
    /// <summary>
    /// A connector to a remote Maven repository; the remote end does not report a package count.
    /// </summary>
    public sealed class MavenConnector : Connector
    {
        public MavenConnector(Connectors data) : base(data)
        {
        }

        public override Task<long?> GetPackageCountAsync() => Task.FromResult<long?>(null);
    }
}
