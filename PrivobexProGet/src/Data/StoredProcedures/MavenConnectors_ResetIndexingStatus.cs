namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for MavenConnectors_ResetIndexingStatus stored procedure.
    /// </summary>
    public class MavenConnectors_ResetIndexingStatus : Privobex.Data.WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MavenConnectors_ResetIndexingStatus"/> class.
        /// </summary>
        public MavenConnectors_ResetIndexingStatus()
        {
        }

        /// <summary>
        /// Executes the MavenConnectors_ResetIndexingStatus stored procedure and sets the output variables.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
            
        }
    }
}
