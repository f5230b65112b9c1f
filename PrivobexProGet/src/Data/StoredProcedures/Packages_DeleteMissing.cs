/*
 * Calls a stored procedure with a feed id and a package list given as XML, and maps its result
 * rows to Packages_Extended records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Packages_DeleteMissing : WrappedStoredProcedure<ProGetDataFactory> 
    {
        public Packages_DeleteMissing(int? Feed_Id, string Packages_Xml)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Packages_Xml", DbType.Xml, 0, ParameterDirection.Input, Packages_Xml);
        }
        public IEnumerable<Tables.Packages_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.Packages_Extended>();
        }
        /// <summary>
        /// Returns the same row type as Execute, but maps it from a data reader instead of building
        /// a DataTable first.
        /// </summary>
        public IEnumerable<Tables.Packages_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.Packages_Extended>();
        }
    }
}
