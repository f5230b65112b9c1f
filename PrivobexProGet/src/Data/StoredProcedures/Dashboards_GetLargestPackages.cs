/*
 * Reads a feed's DashboardPackages_Largest rows, either through a DataTable or through a data
 * reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Privobex.Data;
using Privobex.ProGet.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;
using T = Privobex.ProGet.Data.Tables;
using SP = Privobex.ProGet.Data.StoredProcedures;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Dashboards_GetLargestPackages : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Dashboards_GetLargestPackages(int? Feed_Id)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
        }
        /// <summary>
        /// Execute types the rows of a filled DataTable.
        /// </summary>
        public IEnumerable<T::DashboardPackages_Largest> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<T::DashboardPackages_Largest>();
        }
        /// <summary>
        /// Enumerate yields the same record type through ExecuteDataReader, without building a
        /// DataTable first.
        /// </summary>
        public IEnumerable<T::DashboardPackages_Largest> Enumerate()
        {
            return base.ExecuteDataReader<T::DashboardPackages_Largest>();
        }
    }
}
