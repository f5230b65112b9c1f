using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the PackageIndexingErrors_GetIndexingError stored procedure.
    /// </summary>
    public class PackageIndexingErrors_GetIndexingError : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the PackageIndexingErrors_GetIndexingError class.
        /// </summary>
        public PackageIndexingErrors_GetIndexingError(int? Feed_Id, string PackageFile_Name)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@PackageFile_Name", DbType.String, 255, ParameterDirection.Input, PackageFile_Name);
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
