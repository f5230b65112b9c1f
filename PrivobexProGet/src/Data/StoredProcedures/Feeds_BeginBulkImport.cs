namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for Feeds_BeginBulkImport stored procedure.
    /// </summary>
    public class Feeds_BeginBulkImport : Privobex.Data.WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Feeds_BeginBulkImport"/> class.
        /// </summary>
        public Feeds_BeginBulkImport(int? Feed_Id, string WasAvailable_Indicator)
        {
            this.AddParam("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
            this.AddParam("@WasAvailable_Indicator", System.Data.DbType.AnsiStringFixedLength, 1, System.Data.ParameterDirection.InputOutput, WasAvailable_Indicator);
        }

        /// <summary>
        /// Gets the value of the @WasAvailable_Indicator parameter.
        /// </summary>
        public string WasAvailable_Indicator
        {
            get
            {
                return this.GetParamVal<string>("@WasAvailable_Indicator");
            }
        }

        /// <summary>
        /// Executes the Feeds_BeginBulkImport stored procedure and sets the output variables.
        /// </summary>
        public string Execute()
        {
            this.ExecuteNonQuery();
            return this.WasAvailable_Indicator;
        }
    }
}
