namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for MavenConnectors_UpdateIndexingStatus stored procedure.
    /// </summary>
    public class MavenConnectors_UpdateIndexingStatus : Privobex.Data.WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MavenConnectors_UpdateIndexingStatus"/> class.
        /// </summary>
        public MavenConnectors_UpdateIndexingStatus(int? MavenConnector_Id, int? IndexingStatus_Percent, byte[] IndexingLog_Text, System.DateTime? LastUpdated_Date, System.DateTime? ReceivedIndex_Date)
        {
            this.AddParam("@MavenConnector_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, MavenConnector_Id);
            this.AddParam("@IndexingStatus_Percent", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, IndexingStatus_Percent);
            this.AddParam("@IndexingLog_Text", System.Data.DbType.Binary, -1, System.Data.ParameterDirection.Input, IndexingLog_Text);
            this.AddParam("@LastUpdated_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, LastUpdated_Date);
            this.AddParam("@ReceivedIndex_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, ReceivedIndex_Date);
        }

        /// <summary>
        /// Executes the MavenConnectors_UpdateIndexingStatus stored procedure and sets the output variables.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
            
        }
    }
}
