/*
 * Records the progress and result of a Maven feed's index update. The constructor adds six named
 * input parameters, and Execute runs the stored procedure once as a non-query that returns
 * nothing.
 */
namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for MavenFeeds_UpdateIndexingStatus stored procedure.
    /// </summary>
    public class MavenFeeds_UpdateIndexingStatus : Privobex.Data.WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MavenFeeds_UpdateIndexingStatus"/> class.
        /// </summary>
        public MavenFeeds_UpdateIndexingStatus(int? Feed_Id, int? IndexUpdateStatus_Percent, System.DateTime? LastIndexUpdate_Date, int? LastIndexUpdateDuration_Seconds, byte[] LastIndexUpdateLog_Text, string UpdateImmediately_Indicator)
        {
            this.AddParam("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
            // The percent is passed as a plain integer, and nothing here limits it to 0–100.
            this.AddParam("@IndexUpdateStatus_Percent", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, IndexUpdateStatus_Percent);
            this.AddParam("@LastIndexUpdate_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, LastIndexUpdate_Date);
            this.AddParam("@LastIndexUpdateDuration_Seconds", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, LastIndexUpdateDuration_Seconds);
            // The log travels as a byte array with size -1 rather than a fixed length.
            this.AddParam("@LastIndexUpdateLog_Text", System.Data.DbType.Binary, -1, System.Data.ParameterDirection.Input, LastIndexUpdateLog_Text);
            // A single-character indicator, declared as fixed-length ANSI of size 1.
            this.AddParam("@UpdateImmediately_Indicator", System.Data.DbType.AnsiStringFixedLength, 1, System.Data.ParameterDirection.Input, UpdateImmediately_Indicator);
        }

        /// <summary>
        /// Executes the MavenFeeds_UpdateIndexingStatus stored procedure and sets the output variables.
        /// </summary>
        public void Execute()
        {
            // Every parameter is Input-only, so nothing is read back after execution.
            this.ExecuteNonQuery();
            
        }
    }
}
