using System.Threading.Tasks;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Feeds.Vsix
{
    /// <summary>
    /// A connector to a remote VSIX gallery; the remote end does not report a package count.
    /// </summary>
    public sealed class VsixConnector : Connector
    {
        public VsixConnector(Connectors data) : base(data)
        {
        }

        public override Task<long?> GetPackageCountAsync() => Task.FromResult<long?>(null);
    }
}
