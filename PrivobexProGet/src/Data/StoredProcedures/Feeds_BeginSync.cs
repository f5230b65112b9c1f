using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for Feeds_BeginSync stored procedure.
    /// </summary>
    public class Feeds_BeginSync : Privobex.Data.WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Feeds_BeginSync"/> class.
        /// </summary>
        public Feeds_BeginSync()
        {
        }

        /// <summary>
        /// Executes the Feeds_BeginSync stored procedure and returns the results as a Feeds_BeginSync_Output.
        /// </summary>
        public Feeds_BeginSync_Output Execute()
        {
            return new Feeds_BeginSync_Output(this.ExecuteDataSet("NuGetFeeds_Extended","NuGetSyncFeeds"));
        }

        /// <summary>
        /// Represents the output of the Feeds_BeginSync stored procedure.
        /// </summary>
        public sealed class Feeds_BeginSync_Output
        {
            private System.Data.DataSet dataSet;
            internal Feeds_BeginSync_Output(System.Data.DataSet dataSet) { this.dataSet = dataSet;}

            public System.Collections.Generic.IEnumerable<Tables.NuGetFeeds_Extended> NuGetFeeds_Extended
            {
                get
                {
                    return dataSet.Tables["NuGetFeeds_Extended"].AsStrongTyped<Tables.NuGetFeeds_Extended>();
                }
            }

            public System.Collections.Generic.IEnumerable<Tables.NuGetSyncFeeds> NuGetSyncFeeds
            {
                get
                {
                    return dataSet.Tables["NuGetSyncFeeds"].AsStrongTyped<Tables.NuGetSyncFeeds>();
                }
            }
        }
    }
}
