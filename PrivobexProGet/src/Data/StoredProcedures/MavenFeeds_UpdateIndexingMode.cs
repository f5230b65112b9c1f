/*
 * Sends a Maven feed's index-update schedule to the database. The constructor adds six named input
 * parameters, and Execute runs the stored procedure once as a non-query that returns nothing.
 */
namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for MavenFeeds_UpdateIndexingMode stored procedure.
    /// </summary>
    public class MavenFeeds_UpdateIndexingMode : Privobex.Data.WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MavenFeeds_UpdateIndexingMode"/> class.
        /// </summary>
        public MavenFeeds_UpdateIndexingMode(int? Feed_Id, int? IndexUpdateFrequency_Days, int? IndexUpdateWindowStart_Hours, int? IndexUpdateWindowEnd_Hours, string UpdateImmediately_Indicator, string IndexUpdateEnabled_Indicator)
        {
            // Feed_Id selects the feed. Size 0 is passed because a fixed-size Int32 needs no
            // length.
            this.AddParam("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
            this.AddParam("@IndexUpdateFrequency_Days", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, IndexUpdateFrequency_Days);
            // The window start and end hours go as separate integers, with no range check or
            // start-before-end check made here.
            this.AddParam("@IndexUpdateWindowStart_Hours", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, IndexUpdateWindowStart_Hours);
            this.AddParam("@IndexUpdateWindowEnd_Hours", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, IndexUpdateWindowEnd_Hours);
            // Both indicators are declared as fixed-length ANSI strings of size 1, so each is
            // expected to be a single character.
            this.AddParam("@UpdateImmediately_Indicator", System.Data.DbType.AnsiStringFixedLength, 1, System.Data.ParameterDirection.Input, UpdateImmediately_Indicator);
            this.AddParam("@IndexUpdateEnabled_Indicator", System.Data.DbType.AnsiStringFixedLength, 1, System.Data.ParameterDirection.Input, IndexUpdateEnabled_Indicator);
        }

        /// <summary>
        /// Executes the MavenFeeds_UpdateIndexingMode stored procedure and sets the output variables.
        /// </summary>
        public void Execute()
        {
            // No parameter is an output, so no value is read back after this call.
            this.ExecuteNonQuery();
            
        }
    }
}
