/*
 * Queries a stored procedure for PackageIndexingErrors_Extended rows using four filters bound at
 * construction: a feed id, a one-character include flag, a since date and a row count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Packages_GetIndexingErrors : WrappedStoredProcedure<ProGetDataFactory> 
    {
        public Packages_GetIndexingErrors(int? Feed_Id, string IncludeIgnored_Indicator, DateTime? Since_Date, int? Row_Count)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            // The flag is sent as a fixed-length ANSI string of size 1, so it holds exactly one
            // character.
            this.AddParam("@IncludeIgnored_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, IncludeIgnored_Indicator);
            this.AddParam("@Since_Date", DbType.DateTime, 0, ParameterDirection.Input, Since_Date);
            this.AddParam("@Row_Count", DbType.Int32, 0, ParameterDirection.Input, Row_Count);
        }
        public IEnumerable<Tables.PackageIndexingErrors_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.PackageIndexingErrors_Extended>();
        }
        /// <summary>
        /// Yields the same rows as Execute, but through a data reader instead of a DataTable.
        /// </summary>
        public IEnumerable<Tables.PackageIndexingErrors_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.PackageIndexingErrors_Extended>();
        }
    }
}
