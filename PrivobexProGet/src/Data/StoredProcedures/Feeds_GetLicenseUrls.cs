/*
 * Fetches the license URL rows for one feed id from a stored procedure. Execute converts a loaded
 * data table, and Enumerate reads through a typed data reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Feeds_GetLicenseUrls : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Feeds_GetLicenseUrls(Int32? Feed_Id)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
        }

        public IEnumerable<Tables.FeedLicenseUrls> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.FeedLicenseUrls>();
        }

        public IEnumerable<Tables.FeedLicenseUrls> Enumerate()
        {
            return this.ExecuteDataReader<Tables.FeedLicenseUrls>();
        }
    }
}
