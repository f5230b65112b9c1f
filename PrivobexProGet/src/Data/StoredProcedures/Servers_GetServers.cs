/*
 * Loads every server with its environment links and targets through the Servers_GetServers stored
 * procedure, which takes no parameters. The three result sets are read into one DataSet and
 * exposed as typed rows through a nested output class.
 */
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Servers_GetServers] stored procedure.
    /// </summary>
    public class Servers_GetServers : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Servers_GetServers"/> class.
        /// </summary>
        public Servers_GetServers(
            )
        {
        }

        /// <summary>
        /// The order differs from Servers_GetServer: environment links come second and targets
        /// third, matching this procedure's output.
        /// </summary>
        public Servers_GetServers_Output Execute()
        {
            var ds = this.ExecuteDataSet("Servers", "EnvironmentServers_Extended", "ServerTargets");
            return new Servers_GetServers_Output(ds);
        }
        /// <summary>
        /// Maps each named table each time a property is read; nothing is cached.
        /// </summary>
        public sealed class Servers_GetServers_Output
        {
            private System.Data.DataSet dataSet;
            internal Servers_GetServers_Output(System.Data.DataSet dataSet)
            {
                this.dataSet = dataSet;
            }
            public IEnumerable<Tables.Servers> Servers
            {
                get { return this.dataSet.Tables["Servers"].AsStrongTyped<Tables.Servers>(); }
            }
            /// <summary>
            /// Rows for all servers are returned together, so callers must group them by server
            /// themselves.
            /// </summary>
            public IEnumerable<Tables.EnvironmentServers_Extended> EnvironmentServers_Extended
            {
                get { return this.dataSet.Tables["EnvironmentServers_Extended"].AsStrongTyped<Tables.EnvironmentServers_Extended>(); }
            }
            public IEnumerable<Tables.ServerTargets> ServerTargets
            {
                get { return this.dataSet.Tables["ServerTargets"].AsStrongTyped<Tables.ServerTargets>(); }
            }
        }

    }
}
