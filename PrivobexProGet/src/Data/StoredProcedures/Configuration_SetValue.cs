/*
 * Writes one configuration value under a scope and key; the database config source calls it for
 * every write.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Privobex.Data;
using Privobex.ProGet.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;
using T = Privobex.ProGet.Data.Tables;
using SP = Privobex.ProGet.Data.StoredProcedures;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Configuration_SetValue : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Configuration_SetValue(string Scope_Name, string Key_Name, string Value_Text)
        {
            this.AddParam("@Scope_Name", DbType.AnsiString, 250, ParameterDirection.Input, Scope_Name);
            this.AddParam("@Key_Name", DbType.AnsiString, 250, ParameterDirection.Input, Key_Name);
            // A size of -1, the ADO.NET convention for MAX columns, lets the value text be any
            // length, while scope and key stay capped at 250 non-Unicode characters.
            this.AddParam("@Value_Text", DbType.String, -1, ParameterDirection.Input, Value_Text);
        }
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
