using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the Releases_GetReleases stored procedure.
    /// </summary>
    public class Releases_GetReleases : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the Releases_GetReleases class.
        /// </summary>
        public Releases_GetReleases(int? Project_Id, int? Row_Count)
        {
            this.AddParam("@Project_Id", DbType.Int32, 0, ParameterDirection.Input, Project_Id);
            this.AddParam("@Row_Count", DbType.Int32, 0, ParameterDirection.Input, Row_Count);
        }
                /// <summary>
        /// Executes the stored procedure and returns its results.
        /// </summary>
        public IEnumerable<Tables.Releases_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.Releases_Extended>();
        }
        /// <summary>
        /// Executes the stored procedure immediately and returns its results.
        /// </summary>
        public IEnumerable<Tables.Releases_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.Releases_Extended>();
        }
    }
}
