/*
 * Looks up one configuration entry by scope and key; the Value shim and the database config source
 * build on it.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Privobex.Data;
using Privobex.ProGet.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;
using T = Privobex.ProGet.Data.Tables;
using SP = Privobex.ProGet.Data.StoredProcedures;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Configuration_GetValue : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Configuration_GetValue(string Scope_Name, string Key_Name)
        {
            // Scope and key are non-Unicode strings of up to 250 characters each.
            this.AddParam("@Scope_Name", DbType.AnsiString, 250, ParameterDirection.Input, Scope_Name);
            this.AddParam("@Key_Name", DbType.AnsiString, 250, ParameterDirection.Input, Key_Name);
        }
        /// <summary>
        /// Returns the first row, or null when none matches, which the Value shim turns into a null
        /// value.
        /// </summary>
        public T::Configuration Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<T::Configuration>().FirstOrDefault();
        }
    }
}
