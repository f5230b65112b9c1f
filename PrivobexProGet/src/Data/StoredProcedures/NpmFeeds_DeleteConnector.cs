namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for NpmFeeds_DeleteConnector stored procedure.
    /// </summary>
    public class NpmFeeds_DeleteConnector : Privobex.Data.WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NpmFeeds_DeleteConnector"/> class.
        /// </summary>
        public NpmFeeds_DeleteConnector(int? Feed_Id, string Registry_Url)
        {
            this.AddParam("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
            this.AddParam("@Registry_Url", System.Data.DbType.String, 1000, System.Data.ParameterDirection.Input, Registry_Url);
        }

        /// <summary>
        /// Executes the NpmFeeds_DeleteConnector stored procedure and sets the output variables.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
            
        }
    }
}
