/*
 * Takes the same single-character IncludeInactive indicator as Feeds_GetFeeds but calls a
 * different procedure and types its rows as NuGetFeeds_Extended. Execute reads through a data
 * table and Enumerate reads through a data reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Feeds_GetLegacyNuGetFeeds : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Feeds_GetLegacyNuGetFeeds(String IncludeInactive_Indicator)
        {
            this.AddParam("@IncludeInactive_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, IncludeInactive_Indicator);
        }

        public IEnumerable<Tables.NuGetFeeds_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.NuGetFeeds_Extended>();
        }

        public IEnumerable<Tables.NuGetFeeds_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.NuGetFeeds_Extended>();
        }
    }
}
