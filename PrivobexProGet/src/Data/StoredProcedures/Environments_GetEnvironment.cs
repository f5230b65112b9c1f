/*
 * Runs a stored procedure for one environment id and wraps its three result sets in an output
 * object. The names passed to ExecuteDataSet are the same keys the output's properties look up, so
 * a change to one list must be matched in the other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Environments_GetEnvironment : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Environments_GetEnvironment(Int32? Environment_Id)
        {
            this.AddParam("@Environment_Id", DbType.Int32, 0, ParameterDirection.Input, Environment_Id);
        }

        public Environments_GetEnvironment_Output Execute()
        {
            return new Environments_GetEnvironment_Output(this.ExecuteDataSet("Environments", "EnvironmentServers_Extended", "Variables_Extended"));
        }

        public sealed class Environments_GetEnvironment_Output
        {
            private DataSet dataSet;
            internal Environments_GetEnvironment_Output(DataSet dataSet)
            {
                this.dataSet = dataSet;
            }

            /// <summary>
            /// The expression body runs on every read, so each access converts the named table
            /// afresh rather than returning a stored list.
            /// </summary>
            public IEnumerable<Tables.Environments> Environments => this.dataSet.Tables["Environments"].AsStrongTyped<Tables.Environments>();
            public IEnumerable<Tables.EnvironmentServers_Extended> EnvironmentServers_Extended => this.dataSet.Tables["EnvironmentServers_Extended"].AsStrongTyped<Tables.EnvironmentServers_Extended>();
            public IEnumerable<Tables.Variables_Extended> Variables_Extended => this.dataSet.Tables["Variables_Extended"].AsStrongTyped<Tables.Variables_Extended>();
        }
    }
}
