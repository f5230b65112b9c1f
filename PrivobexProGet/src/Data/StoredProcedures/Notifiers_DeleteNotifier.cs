/*
 * Runs a stored procedure that deletes a notifier by its identifier, as a non-query with no rows
 * or output values read back.
 */
using System;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    #pragma warning disable 1591

    public class Notifiers_DeleteNotifier : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Notifiers_DeleteNotifier(Int32? Notifier_Id)
        {
            this.AddParam("@Notifier_Id", DbType.Int32, 0, ParameterDirection.Input, Notifier_Id);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }

    #pragma warning restore 1591
}
