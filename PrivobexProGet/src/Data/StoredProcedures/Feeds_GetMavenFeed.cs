/*
 * Sends a feed id and name to a stored procedure and wraps its two result sets, the feed row and
 * its Maven connector rows, in an output object. That object converts each table to typed rows
 * only when a property is read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Feeds_GetMavenFeed : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Feeds_GetMavenFeed(Int32? Feed_Id, String Feed_Name)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name);
        }

        public Feeds_GetMavenFeed_Output Execute()
        {
            // These two names are the keys the output properties use to find each table, so the
            // strings must stay identical.
            return new Feeds_GetMavenFeed_Output(this.ExecuteDataSet("Feeds", "MavenFeedConnectors_Extended"));
        }

        public sealed class Feeds_GetMavenFeed_Output
        {
            private DataSet dataSet;
            internal Feeds_GetMavenFeed_Output(DataSet dataSet)
            {
                this.dataSet = dataSet;
            }

            public IEnumerable<Tables.Feeds> Feeds => this.dataSet.Tables["Feeds"].AsStrongTyped<Tables.Feeds>();
            public IEnumerable<Tables.MavenFeedConnectors_Extended> MavenFeedConnectors_Extended => this.dataSet.Tables["MavenFeedConnectors_Extended"].AsStrongTyped<Tables.MavenFeedConnectors_Extended>();
        }
    }
}
