namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for Feeds_MakeAvailable stored procedure.
    /// </summary>
    public class Feeds_MakeAvailable : Privobex.Data.WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Feeds_MakeAvailable"/> class.
        /// </summary>
        public Feeds_MakeAvailable(string FeedStatus_Code)
        {
            this.AddParam("@FeedStatus_Code", System.Data.DbType.AnsiStringFixedLength, 1, System.Data.ParameterDirection.Input, FeedStatus_Code);
        }

        /// <summary>
        /// Executes the Feeds_MakeAvailable stored procedure and sets the output variables.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
            
        }
    }
}
