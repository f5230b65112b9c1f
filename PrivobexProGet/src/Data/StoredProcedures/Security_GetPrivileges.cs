/*
 * Lists privileges through the Security_GetPrivileges stored procedure, optionally narrowed by
 * user directory and principal type. Rows map to Privileges_Extended, either from a DataTable or
 * through a data reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Security_GetPrivileges] stored procedure.
    /// </summary>
    public class Security_GetPrivileges : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Security_GetPrivileges"/> class.
        /// </summary>
        public Security_GetPrivileges(
            int? UserDirectory_Id,
            string PrincipalType_Code
            )
        {
            // Both filters are nullable, and the principal type is a single ANSI character.
            this.AddParam("@UserDirectory_Id", DbType.Int32, 0, ParameterDirection.Input, UserDirectory_Id);
            this.AddParam("@PrincipalType_Code", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, PrincipalType_Code);
        }

        /// <summary>
        /// Buffers the whole result in a DataTable before mapping it.
        /// </summary>
        public IEnumerable<Tables.Privileges_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.Privileges_Extended>();
        }

        /// <summary>
        /// Maps rows from a data reader instead of a DataTable.
        /// </summary>
        public IEnumerable<Tables.Privileges_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.Privileges_Extended>();
        }

    }
}
