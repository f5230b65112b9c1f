/*
 * Looks up a feed by name. It fills one DataSet with four named tables, which the nested output
 * class exposes as typed row sequences.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    #pragma warning disable 1591

    public class Feeds_GetFeedByName : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Feeds_GetFeedByName(String Feed_Name)
        {
            // The name is Unicode, up to 50 characters, the same as Feed_Name in
            // Feeds_CreateOrUpdateFeed.
            this.AddParam("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name);
        }

        public Feeds_GetFeedByName_Output Execute()
        {
            // The four names are the keys used in the Tables lookups below. Adding a result table
            // means adding a name here and a property there.
            return new Feeds_GetFeedByName_Output(this.ExecuteDataSet("Feeds", "Connectors_Extended", "FeedLicenseUrls", "NpmFeedConnectors_Extended"));
        }

        public sealed class Feeds_GetFeedByName_Output
        {
            private System.Data.DataSet dataSet;
            internal Feeds_GetFeedByName_Output(System.Data.DataSet dataSet)
            {
                this.dataSet = dataSet;
            }

            /// <summary>
            /// Each property wraps its table on every access, and the same DataSet backs all four.
            /// </summary>
            public IEnumerable<Tables.Feeds> Feeds { get { return this.dataSet.Tables["Feeds"].AsStrongTyped<Tables.Feeds>(); } }
            public IEnumerable<Tables.Connectors_Extended> Connectors_Extended { get { return this.dataSet.Tables["Connectors_Extended"].AsStrongTyped<Tables.Connectors_Extended>(); } }
            public IEnumerable<Tables.FeedLicenseUrls> FeedLicenseUrls { get { return this.dataSet.Tables["FeedLicenseUrls"].AsStrongTyped<Tables.FeedLicenseUrls>(); } }
            public IEnumerable<Tables.NpmFeedConnectors_Extended> NpmFeedConnectors_Extended { get { return this.dataSet.Tables["NpmFeedConnectors_Extended"].AsStrongTyped<Tables.NpmFeedConnectors_Extended>(); } }
        }
    }

    #pragma warning restore 1591
}
