using System.Threading.Tasks;
using Privobex.ProGet.Data;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Feeds.Npm
{
    /// <summary>
    /// A connector to a remote npm registry; its package count comes from the connector's index.
    /// </summary>
    public sealed class NpmConnector : Connector
    {
        public NpmConnector(Connectors data) : base(data)
        {
        }

        public override Task<long?> GetPackageCountAsync() => Task.FromResult((long?)DB.NpmConnectors_GetPackageCount(this.ConnectorId));
    }
}
