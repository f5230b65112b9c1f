/*
 * Loads one server with its related data through the Servers_GetServer stored procedure. The
 * procedure's four result sets (the server, its variables, its targets and its environment links)
 * are read into one DataSet. A nested output class maps each set to typed rows by the name it was
 * given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Servers_GetServer] stored procedure.
    /// </summary>
    public class Servers_GetServer : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Servers_GetServer"/> class.
        /// </summary>
        public Servers_GetServer(
            int? Server_Id
            )
        {
            this.AddParam("@Server_Id", DbType.Int32, 0, ParameterDirection.Input, Server_Id);
        }

        /// <summary>
        /// Names are assigned by position, so this list must follow the order in which the
        /// procedure returns its sets.
        /// </summary>
        public Servers_GetServer_Output Execute()
        {
            // Servers_GetServers uses a different order for two of these names, so this list
            // cannot be copied between the two classes.
            var ds = this.ExecuteDataSet("Servers", "Variables_Extended", "ServerTargets", "EnvironmentServers_Extended");
            return new Servers_GetServer_Output(ds);
        }
        /// <summary>
        /// Holds the DataSet and maps a named table each time a property is read.
        /// </summary>
        public sealed class Servers_GetServer_Output
        {
            private System.Data.DataSet dataSet;
            internal Servers_GetServer_Output(System.Data.DataSet dataSet)
            {
                this.dataSet = dataSet;
            }
            /// <summary>
            /// Every read calls AsStrongTyped again on the stored table.
            /// </summary>
            public IEnumerable<Tables.Servers> Servers
            {
                get { return this.dataSet.Tables["Servers"].AsStrongTyped<Tables.Servers>(); }
            }
            /// <summary>
            /// Must use the same string as the name passed to ExecuteDataSet, or the lookup finds
            /// no table.
            /// </summary>
            public IEnumerable<Tables.Variables_Extended> Variables_Extended
            {
                get { return this.dataSet.Tables["Variables_Extended"].AsStrongTyped<Tables.Variables_Extended>(); }
            }
            public IEnumerable<Tables.ServerTargets> ServerTargets
            {
                get { return this.dataSet.Tables["ServerTargets"].AsStrongTyped<Tables.ServerTargets>(); }
            }
            public IEnumerable<Tables.EnvironmentServers_Extended> EnvironmentServers_Extended
            {
                get { return this.dataSet.Tables["EnvironmentServers_Extended"].AsStrongTyped<Tables.EnvironmentServers_Extended>(); }
            }
        }

    }
}
