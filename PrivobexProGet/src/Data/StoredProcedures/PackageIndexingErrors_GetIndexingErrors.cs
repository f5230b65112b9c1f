using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the PackageIndexingErrors_GetIndexingErrors stored procedure.
    /// </summary>
    public class PackageIndexingErrors_GetIndexingErrors : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the PackageIndexingErrors_GetIndexingErrors class.
        /// </summary>
        public PackageIndexingErrors_GetIndexingErrors(int? Feed_Id, string IncludeIgnored_Indicator, System.DateTime? Since_Date, int? Row_Count)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@IncludeIgnored_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, IncludeIgnored_Indicator);
            this.AddParam("@Since_Date", DbType.DateTime, 0, ParameterDirection.Input, Since_Date);
            this.AddParam("@Row_Count", DbType.Int32, 0, ParameterDirection.Input, Row_Count);
        }
                /// <summary>
        /// Executes the stored procedure and returns its results.
        /// </summary>
        public IEnumerable<Tables.PackageIndexingErrors_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.PackageIndexingErrors_Extended>();
        }
        /// <summary>
        /// Executes the stored procedure immediately and returns its results.
        /// </summary>
        public IEnumerable<Tables.PackageIndexingErrors_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.PackageIndexingErrors_Extended>();
        }
    }
}
