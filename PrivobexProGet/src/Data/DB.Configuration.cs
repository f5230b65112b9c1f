/*
 * Reads and writes a key–value configuration store through stored procedures: one returns every
 * row, one returns the row for a single key, and one stores a value under a key. Keys are sent as
 * ANSI strings of up to 200 characters, and values as Unicode text with size -1. Each call has
 * both a blocking form and an async form.
 */
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        public sealed partial class Context
        {
            public IEnumerable<Tables.Configuration> Configuration_GetConfiguration()
            {
                // The procedure takes no inputs, but an empty array, not null, is still built and
                // passed to the execute helper.
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                };
                
                return this.EnumerateTable<Tables.Configuration>("Configuration_GetConfiguration", @params);
            }
            
            public System.Threading.Tasks.Task<System.Collections.Generic.IList<Tables.Configuration>> Configuration_GetConfigurationAsync()
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                };
                
                return this.ExecuteTableAsync<Tables.Configuration>("Configuration_GetConfiguration", @params);
            }
            
            /// <summary>
            /// Returns the first row for the key, or the type's default when the key has no row, so
            /// callers must handle a missing setting. A key longer than 200 ANSI characters does
            /// not fit the declared parameter size.
            /// </summary>
            public Tables.Configuration Configuration_GetValue(string Key_Name)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Key_Name", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Key_Name)
                };
                
                return this.EnumerateTable<Tables.Configuration>("Configuration_GetValue", @params).FirstOrDefault();
            }
            
            /// <summary>
            /// Awaits the whole list from ExecuteTableAsync before taking its first element.
            /// </summary>
            public async Task<Tables.Configuration> Configuration_GetValueAsync(string Key_Name)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Key_Name", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Key_Name)
                };
                
                return (await this.ExecuteTableAsync<Tables.Configuration>("Configuration_GetValue", @params).ConfigureAwait(false)).FirstOrDefault();
            }
            
            /// <summary>
            /// Value_Text uses size -1, the ADO.NET convention for an unbounded length, so a long
            /// value is not cut to a fixed width by its declaration, while the key is held to 200
            /// ANSI characters.
            /// </summary>
            public void Configuration_SetValue(string Key_Name, string Value_Text)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Key_Name", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Key_Name),
                    new Privobex.Data.GenericDbParameter("@Value_Text", System.Data.DbType.String, -1, System.Data.ParameterDirection.Input, Value_Text)
                };
                
                this.ExecuteNonQuery("Configuration_SetValue", @params);
            }
            
            public System.Threading.Tasks.Task Configuration_SetValueAsync(string Key_Name, string Value_Text)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Key_Name", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Key_Name),
                    new Privobex.Data.GenericDbParameter("@Value_Text", System.Data.DbType.String, -1, System.Data.ParameterDirection.Input, Value_Text)
                };
                
                return this.ExecuteNonQueryAsync("Configuration_SetValue", @params);
            }
        }
    }
}
