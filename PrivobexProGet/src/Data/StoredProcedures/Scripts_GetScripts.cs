/*
 * Lists scripts through the Scripts_GetScripts stored procedure, filtered by two one-character
 * indicators. The rows come back as Scripts_Extended, either from a DataTable (Execute) or through
 * a data reader (Enumerate).
 */
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Scripts_GetScripts] stored procedure.
    /// </summary>
    public class Scripts_GetScripts : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Scripts_GetScripts"/> class.
        /// </summary>
        public Scripts_GetScripts(
            string IncludeSystem_Indicator,
            string IncludeInactive_Indicator
            )
        {
            // Both flags are fixed-length ANSI strings of size 1; this class passes them through
            // unchecked.
            this.AddParam("@IncludeSystem_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, IncludeSystem_Indicator);
            this.AddParam("@IncludeInactive_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, IncludeInactive_Indicator);
        }

        /// <summary>
        /// Loads the full result into a DataTable before mapping it.
        /// </summary>
        public IEnumerable<Tables.Scripts_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.Scripts_Extended>();
        }

        /// <summary>
        /// Maps rows from a data reader without building a DataTable.
        /// </summary>
        public IEnumerable<Tables.Scripts_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.Scripts_Extended>();
        }

    }
}
