using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the PackageIndexingErrors_ClearIndexingErrors stored procedure.
    /// </summary>
    public class PackageIndexingErrors_ClearIndexingErrors : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the PackageIndexingErrors_ClearIndexingErrors class.
        /// </summary>
        public PackageIndexingErrors_ClearIndexingErrors(string DeleteIgnoredErrors_Indicator)
        {
            this.AddParam("@DeleteIgnoredErrors_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, DeleteIgnoredErrors_Indicator);
        }
                /// <summary>
        /// Executes the stored procedure immediately.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
