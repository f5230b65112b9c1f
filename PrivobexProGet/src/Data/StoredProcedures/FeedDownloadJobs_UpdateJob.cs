/*
 * Updates a connector's feed download job with the package count, the count received and a
 * one-character status code. The procedure runs as a non-query.
 */
using System;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    #pragma warning disable 1591

    public class FeedDownloadJobs_UpdateJob : WrappedStoredProcedure<ProGetDataFactory>
    {
        public FeedDownloadJobs_UpdateJob(Int32? Connector_Id, Int32? Package_Count, Int32? PackagesReceived_Count, String JobStatus_Code)
        {
            this.AddParam("@Connector_Id", DbType.Int32, 0, ParameterDirection.Input, Connector_Id);
            this.AddParam("@Package_Count", DbType.Int32, 0, ParameterDirection.Input, Package_Count);
            // All four values are inputs and nothing comes back, so callers keep their own copy of
            // the counts.
            this.AddParam("@PackagesReceived_Count", DbType.Int32, 0, ParameterDirection.Input, PackagesReceived_Count);
            this.AddParam("@JobStatus_Code", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, JobStatus_Code);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }

    #pragma warning restore 1591
}
