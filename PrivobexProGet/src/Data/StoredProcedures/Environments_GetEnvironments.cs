/*
 * Runs a stored procedure that takes no parameters and returns two result sets, which the nested
 * output class exposes as typed rows.
 */
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Environments_GetEnvironments : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Environments_GetEnvironments()
        {
        }

        public Environments_GetEnvironments_Output Execute()
        {
            // These names must match the keys the output properties pass to the Tables indexer.
            // The constructor adds no parameters, so nothing narrows the result on this side.
            return new Environments_GetEnvironments_Output(this.ExecuteDataSet("Environments", "EnvironmentServers_Extended"));
        }

        public sealed class Environments_GetEnvironments_Output
        {
            private DataSet dataSet;
            internal Environments_GetEnvironments_Output(DataSet dataSet)
            {
                this.dataSet = dataSet;
            }

            public IEnumerable<Tables.Environments> Environments => this.dataSet.Tables["Environments"].AsStrongTyped<Tables.Environments>();
            public IEnumerable<Tables.EnvironmentServers_Extended> EnvironmentServers_Extended => this.dataSet.Tables["EnvironmentServers_Extended"].AsStrongTyped<Tables.EnvironmentServers_Extended>();
        }
    }
}
