/*
 * Fetches one notifier by identifier into a DataSet with a notifier table and an event-code table.
 * The nested output class exposes both as typed row sequences.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    #pragma warning disable 1591

    public class Notifiers_GetNotifier : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Notifiers_GetNotifier(Int32? Notifier_Id)
        {
            this.AddParam("@Notifier_Id", DbType.Int32, 0, ParameterDirection.Input, Notifier_Id);
        }

        public Notifiers_GetNotifier_Output Execute()
        {
            // These names must match the Tables keys read by the output properties.
            return new Notifiers_GetNotifier_Output(this.ExecuteDataSet("Notifiers", "NotifierEventCodes"));
        }

        public sealed class Notifiers_GetNotifier_Output
        {
            private System.Data.DataSet dataSet;
            internal Notifiers_GetNotifier_Output(System.Data.DataSet dataSet)
            {
                this.dataSet = dataSet;
            }

            public IEnumerable<Tables.Notifiers> Notifiers { get { return this.dataSet.Tables["Notifiers"].AsStrongTyped<Tables.Notifiers>(); } }
            /// <summary>
            /// Event codes come back as separate rows here, while Notifiers_CreateOrUpdateNotifier
            /// takes them as one CSV string.
            /// </summary>
            public IEnumerable<Tables.NotifierEventCodes> NotifierEventCodes { get { return this.dataSet.Tables["NotifierEventCodes"].AsStrongTyped<Tables.NotifierEventCodes>(); } }
        }
    }

    #pragma warning restore 1591
}
