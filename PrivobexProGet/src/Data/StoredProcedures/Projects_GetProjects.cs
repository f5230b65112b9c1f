using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the Projects_GetProjects stored procedure.
    /// </summary>
    public class Projects_GetProjects : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the Projects_GetProjects class.
        /// </summary>
        public Projects_GetProjects(int? Feed_Id)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
        }
                /// <summary>
        /// Executes the stored procedure and returns its results.
        /// </summary>
        public IEnumerable<Tables.Projects_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.Projects_Extended>();
        }
        /// <summary>
        /// Executes the stored procedure immediately and returns its results.
        /// </summary>
        public IEnumerable<Tables.Projects_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.Projects_Extended>();
        }
    }
}
