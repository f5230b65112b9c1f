/*
 * Lists notifiers for an owner user name as typed rows. Execute buffers them in a DataTable, and
 * Enumerate reads them through a data reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    #pragma warning disable 1591

    public class Notifiers_GetNotifiers : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Notifiers_GetNotifiers(String Owner_User_Name)
        {
            // This has the same type and 255-character size as the owner name in
            // Notifiers_CreateOrUpdateNotifier.
            this.AddParam("@Owner_User_Name", DbType.String, 255, ParameterDirection.Input, Owner_User_Name);
        }

        public IEnumerable<Tables.Notifiers> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.Notifiers>();
        }
        public IEnumerable<Tables.Notifiers> Enumerate()
        {
            return this.ExecuteDataReader<Tables.Notifiers>();
        }
    }

    #pragma warning restore 1591
}
