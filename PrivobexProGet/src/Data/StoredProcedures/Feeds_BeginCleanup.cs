using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for Feeds_BeginCleanup stored procedure.
    /// </summary>
    public class Feeds_BeginCleanup : Privobex.Data.WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Feeds_BeginCleanup"/> class.
        /// </summary>
        public Feeds_BeginCleanup(System.DateTime? NextCleanup_Date)
        {
            this.AddParam("@NextCleanup_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, NextCleanup_Date);
        }

        /// <summary>
        /// Executes the Feeds_BeginCleanup stored procedure and returns the results as a System.Collections.Generic.IEnumerable of Privobex.ProGet.Data.Tables.Feeds.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Tables.Feeds> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.Feeds>();
        }

        /// <summary>
        /// Executes the Feeds_BeginCleanup stored procedure and returns the results as a System.Collections.Generic.IEnumerable of Privobex.ProGet.Data.Tables.Feeds.
        /// </summary>
        /// <remarks>
        /// Enumerate uses a data reader to avoid loading the results into memory at once. This is useful
        /// for stored procedures with large result sets that are to be processed one row at a time.
        /// </remarks>
        public System.Collections.Generic.IEnumerable<Tables.Feeds> Enumerate()
        {
            return this.ExecuteDataReader<Tables.Feeds>();
        }
    }
}
