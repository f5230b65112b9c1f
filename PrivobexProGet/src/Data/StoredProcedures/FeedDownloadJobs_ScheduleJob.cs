/*
 * Schedules a feed download job for a connector. It binds a package count, a start date and two
 * one-character flags to a stored procedure and runs it as a non-query; nothing is read back.
 */
using System;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    #pragma warning disable 1591

    public class FeedDownloadJobs_ScheduleJob : WrappedStoredProcedure<ProGetDataFactory>
    {
        public FeedDownloadJobs_ScheduleJob(Int32? Connector_Id, Int32? Package_Count, DateTime? Start_Date, String DownloadToCache_Indicator, String OverwritePackages_Indicator)
        {
            this.AddParam("@Connector_Id", DbType.Int32, 0, ParameterDirection.Input, Connector_Id);
            this.AddParam("@Package_Count", DbType.Int32, 0, ParameterDirection.Input, Package_Count);
            // The size is 0 because size only matters for variable-length types.
            this.AddParam("@Start_Date", DbType.DateTime, 0, ParameterDirection.Input, Start_Date);
            // Each indicator is a single ANSI character, and its meaning is set by the procedure.
            this.AddParam("@DownloadToCache_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, DownloadToCache_Indicator);
            this.AddParam("@OverwritePackages_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, OverwritePackages_Indicator);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }

    #pragma warning restore 1591
}
