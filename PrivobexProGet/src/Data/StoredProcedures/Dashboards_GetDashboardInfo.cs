/*
 * Gathers dashboard data in one call: the result is read into a DataSet under two table names and
 * exposed as typed sequences of latest packages and feeds.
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
    public class Dashboards_GetDashboardInfo : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Dashboards_GetDashboardInfo(int? Packages_Count, string IncludeInactive_Indicator)
        {
            this.AddParam("@Packages_Count", DbType.Int32, 0, ParameterDirection.Input, Packages_Count);
            // The indicator is a single character, sent as a fixed-length non-Unicode string.
            this.AddParam("@IncludeInactive_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, IncludeInactive_Indicator);
        }
        public Dashboards_GetDashboardInfo_Output Execute()
        {
            // The table names given here are the keys the output properties look up, so renaming
            // one side alone makes DataSet.Tables return null for that property.
            return new Dashboards_GetDashboardInfo_Output(this.ExecuteDataSet("DashboardPackages_Latest", "DashboardFeeds"));
        }
        public sealed class Dashboards_GetDashboardInfo_Output
        {
            DataSet dataSet;
            
            internal Dashboards_GetDashboardInfo_Output(DataSet dataSet)
            {
                this.dataSet = dataSet;
            }
            /// <summary>
            /// Each read calls AsStrongTyped on the table again; nothing is cached between reads.
            /// </summary>
            public IEnumerable<T::DashboardPackages_Latest> DashboardPackages_Latest
            {
                get { return this.dataSet.Tables["DashboardPackages_Latest"].AsStrongTyped<T::DashboardPackages_Latest>(); }
            }
            public IEnumerable<T::DashboardFeeds> DashboardFeeds
            {
                get { return this.dataSet.Tables["DashboardFeeds"].AsStrongTyped<T::DashboardFeeds>(); }
            }
        }
    }
}
