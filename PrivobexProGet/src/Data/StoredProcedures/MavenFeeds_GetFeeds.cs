using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for MavenFeeds_GetFeeds stored procedure.
    /// </summary>
    public class MavenFeeds_GetFeeds : Privobex.Data.WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MavenFeeds_GetFeeds"/> class.
        /// </summary>
        public MavenFeeds_GetFeeds(string IncludeInactive_Indicator)
        {
            this.AddParam("@IncludeInactive_Indicator", System.Data.DbType.AnsiStringFixedLength, 1, System.Data.ParameterDirection.Input, IncludeInactive_Indicator);
        }

        /// <summary>
        /// Executes the MavenFeeds_GetFeeds stored procedure and returns the results as a System.Collections.Generic.IEnumerable of Privobex.ProGet.Data.Tables.MavenFeeds_Extended.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Tables.MavenFeeds_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.MavenFeeds_Extended>();
        }

        /// <summary>
        /// Executes the MavenFeeds_GetFeeds stored procedure and returns the results as a System.Collections.Generic.IEnumerable of Privobex.ProGet.Data.Tables.MavenFeeds_Extended.
        /// </summary>
        /// <remarks>
        /// Enumerate uses a data reader to avoid loading the results into memory at once. This is useful
        /// for stored procedures with large result sets that are to be processed one row at a time.
        /// </remarks>
        public System.Collections.Generic.IEnumerable<Tables.MavenFeeds_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.MavenFeeds_Extended>();
        }
    }
}
