/*
 * Saves a notifier through a stored procedure and runs it as a non-query. It binds the identifier,
 * name, description, configuration, owner, active flag and a CSV of event codes.
 */
using System;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    #pragma warning disable 1591

    public class Notifiers_CreateOrUpdateNotifier : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Notifiers_CreateOrUpdateNotifier(Int32? Notifier_Id, String Notifier_Name, String Notifier_Description, String Notifier_Configuration, String Owner_User_Name, String Active_Indicator, String EventCodeList_Csv)
        {
            // This parameter is input only, unlike the InputOutput identifiers in the feed and
            // connector wrappers, so no identifier is read back.
            this.AddParam("@Notifier_Id", DbType.Int32, 0, ParameterDirection.Input, Notifier_Id);
            this.AddParam("@Notifier_Name", DbType.String, 50, ParameterDirection.Input, Notifier_Name);
            this.AddParam("@Notifier_Description", DbType.String, -1, ParameterDirection.Input, Notifier_Description);
            this.AddParam("@Notifier_Configuration", DbType.String, -1, ParameterDirection.Input, Notifier_Configuration);
            this.AddParam("@Owner_User_Name", DbType.String, 255, ParameterDirection.Input, Owner_User_Name);
            this.AddParam("@Active_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Active_Indicator);
            // Event codes go as one comma-separated ANSI string of any length, such as
            // "FEDNWF,FEDDLF".
            this.AddParam("@EventCodeList_Csv", DbType.AnsiString, -1, ParameterDirection.Input, EventCodeList_Csv);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }

    #pragma warning restore 1591
}
