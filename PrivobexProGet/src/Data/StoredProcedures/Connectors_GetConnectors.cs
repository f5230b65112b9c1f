/*
 * Fetches connectors for a feed identifier into a two-table DataSet, which the nested output class
 * exposes as one typed row sequence per table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    #pragma warning disable 1591

    public class Connectors_GetConnectors : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Connectors_GetConnectors(Int32? Feed_Id)
        {
            // Feed_Id is the only input; which connectors come back is decided by the procedure.
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
        }

        public Connectors_GetConnectors_Output Execute()
        {
            // These table names are the same keys read by the output properties below. They match
            // those in Connectors_GetConnector, though the two output classes are separate types.
            return new Connectors_GetConnectors_Output(this.ExecuteDataSet("Connectors_Extended", "ConnectorFilters"));
        }

        public sealed class Connectors_GetConnectors_Output
        {
            private System.Data.DataSet dataSet;
            internal Connectors_GetConnectors_Output(System.Data.DataSet dataSet)
            {
                this.dataSet = dataSet;
            }

            public IEnumerable<Tables.Connectors_Extended> Connectors_Extended { get { return this.dataSet.Tables["Connectors_Extended"].AsStrongTyped<Tables.Connectors_Extended>(); } }
            public IEnumerable<Tables.ConnectorFilters> ConnectorFilters { get { return this.dataSet.Tables["ConnectorFilters"].AsStrongTyped<Tables.ConnectorFilters>(); } }
        }
    }

    #pragma warning restore 1591
}
