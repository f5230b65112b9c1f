namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for Feeds_CompleteExclusiveTask stored procedure.
    /// </summary>
    public class Feeds_CompleteExclusiveTask : Privobex.Data.WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Feeds_CompleteExclusiveTask"/> class.
        /// </summary>
        public Feeds_CompleteExclusiveTask(int? Feed_Id)
        {
            this.AddParam("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
        }

        /// <summary>
        /// Executes the Feeds_CompleteExclusiveTask stored procedure and sets the output variables.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
            
        }
    }
}
