/*
 * Loads a single event occurrence by identifier. Execute fills a DataSet with an occurrence table
 * and a details table, and the output class exposes both as typed row sequences.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    #pragma warning disable 1591

    public class Events_GetEventOccurence : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Events_GetEventOccurence(Int32? EventOccurence_Id)
        {
            this.AddParam("@EventOccurence_Id", DbType.Int32, 0, ParameterDirection.Input, EventOccurence_Id);
        }

        public Events_GetEventOccurence_Output Execute()
        {
            // The two names must match the Tables keys used by the output properties below.
            return new Events_GetEventOccurence_Output(this.ExecuteDataSet("EventOccurences", "EventOccurenceDetails"));
        }

        public sealed class Events_GetEventOccurence_Output
        {
            private System.Data.DataSet dataSet;
            internal Events_GetEventOccurence_Output(System.Data.DataSet dataSet)
            {
                this.dataSet = dataSet;
            }

            public IEnumerable<Tables.EventOccurences> EventOccurences { get { return this.dataSet.Tables["EventOccurences"].AsStrongTyped<Tables.EventOccurences>(); } }
            /// <summary>
            /// Detail rows come back as their own sequence; matching them to the occurrence row is
            /// left to the caller.
            /// </summary>
            public IEnumerable<Tables.EventOccurenceDetails> EventOccurenceDetails { get { return this.dataSet.Tables["EventOccurenceDetails"].AsStrongTyped<Tables.EventOccurenceDetails>(); } }
        }
    }

    #pragma warning restore 1591
}
