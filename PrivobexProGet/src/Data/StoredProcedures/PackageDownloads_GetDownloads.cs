using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the PackageDownloads_GetDownloads stored procedure.
    /// </summary>
    public class PackageDownloads_GetDownloads : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the PackageDownloads_GetDownloads class.
        /// </summary>
        public PackageDownloads_GetDownloads(string Feed_Name, string Package_Id, string Version_Text, int? Downloads_Count)
        {
            this.AddParam("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name);
            this.AddParam("@Package_Id", DbType.String, 255, ParameterDirection.Input, Package_Id);
            this.AddParam("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text);
            this.AddParam("@Downloads_Count", DbType.Int32, 0, ParameterDirection.Input, Downloads_Count);
        }
                /// <summary>
        /// Executes the stored procedure and returns its results.
        /// </summary>
        public IEnumerable<Tables.PackageDownloads> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.PackageDownloads>();
        }
        /// <summary>
        /// Executes the stored procedure immediately and returns its results.
        /// </summary>
        public IEnumerable<Tables.PackageDownloads> Enumerate()
        {
            return this.ExecuteDataReader<Tables.PackageDownloads>();
        }
    }
}
