namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for Feeds_SetCleanupDate stored procedure.
    /// </summary>
    public class Feeds_SetCleanupDate : Privobex.Data.WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Feeds_SetCleanupDate"/> class.
        /// </summary>
        public Feeds_SetCleanupDate(int? Feed_Id, System.DateTime? NextCleanup_Date)
        {
            this.AddParam("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
            this.AddParam("@NextCleanup_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, NextCleanup_Date);
        }

        /// <summary>
        /// Executes the Feeds_SetCleanupDate stored procedure and sets the output variables.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
            
        }
    }
}
