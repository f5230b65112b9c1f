/*
 * Lists feed download jobs as typed rows, filtered by a one-character job status code. Execute
 * buffers the rows in a DataTable, while Enumerate reads them through a data reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    #pragma warning disable 1591

    public class FeedDownloadJobs_GetJobs : WrappedStoredProcedure<ProGetDataFactory>
    {
        public FeedDownloadJobs_GetJobs(String JobStatus_Code)
        {
            // The type is fixed-length ANSI with size 1, so the status is a single character.
            this.AddParam("@JobStatus_Code", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, JobStatus_Code);
        }

        public IEnumerable<Tables.FeedDownloadJobs_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.FeedDownloadJobs_Extended>();
        }
        public IEnumerable<Tables.FeedDownloadJobs_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.FeedDownloadJobs_Extended>();
        }
    }

    #pragma warning restore 1591
}
