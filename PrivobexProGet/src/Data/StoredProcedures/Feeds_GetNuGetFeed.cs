/*
 * Sends a feed id and name to a stored procedure and wraps its three result sets in an output
 * object. Unlike the Maven and npm lookups, the feed comes back as NuGetFeeds_Extended rows, with
 * connector and license URL sets alongside.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Feeds_GetNuGetFeed : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Feeds_GetNuGetFeed(Int32? Feed_Id, String Feed_Name)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name);
        }

        public Feeds_GetNuGetFeed_Output Execute()
        {
            // Each name here must match a key in the output class's Tables lookups, so adding a
            // result set means adding both a name and a property.
            return new Feeds_GetNuGetFeed_Output(this.ExecuteDataSet("NuGetFeeds_Extended", "NuGetConnectors", "FeedLicenseUrls"));
        }

        public sealed class Feeds_GetNuGetFeed_Output
        {
            /// <summary>
            /// The output only holds the DataSet, and no table is converted until a property is
            /// read.
            /// </summary>
            private DataSet dataSet;
            internal Feeds_GetNuGetFeed_Output(DataSet dataSet)
            {
                this.dataSet = dataSet;
            }

            public IEnumerable<Tables.NuGetFeeds_Extended> NuGetFeeds_Extended => this.dataSet.Tables["NuGetFeeds_Extended"].AsStrongTyped<Tables.NuGetFeeds_Extended>();
            public IEnumerable<Tables.NuGetConnectors> NuGetConnectors => this.dataSet.Tables["NuGetConnectors"].AsStrongTyped<Tables.NuGetConnectors>();
            public IEnumerable<Tables.FeedLicenseUrls> FeedLicenseUrls => this.dataSet.Tables["FeedLicenseUrls"].AsStrongTyped<Tables.FeedLicenseUrls>();
        }
    }
}
