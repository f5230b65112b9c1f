/*
 * Runs a stored procedure for one feed id and a since date, and returns its rows as typed
 * Packages_Extended records, either loaded all at once through a data table or read row by row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBTypes = System.Data.DbType;
using Privobex.Data;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Packages_GetFeedSyncPackages : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Packages_GetFeedSyncPackages(int? Feed_Id, DateTime? Since_Date)
        {
            this.AddParam("@Feed_Id", DBTypes.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Since_Date", DBTypes.DateTime, 0, ParameterDirection.Input, Since_Date);
        }

        public IEnumerable<Packages_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Packages_Extended>();
        }

        /// <summary>
        /// Unlike Execute, maps rows straight from a data reader instead of filling a table first.
        /// </summary>
        public IEnumerable<Packages_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Packages_Extended>();
        }
    }
}
