/*
 * Loads one role and its tasks through the Security_GetRole stored procedure. The procedure's two
 * result sets are read into a DataSet named "Roles" and "RoleTasks_Extended", and the nested
 * output class maps each set to typed rows by that name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Security_GetRole] stored procedure.
    /// </summary>
    public class Security_GetRole : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Security_GetRole"/> class.
        /// </summary>
        public Security_GetRole(
            int? Role_Id
            )
        {
            this.AddParam("@Role_Id", DbType.Int32, 0, ParameterDirection.Input, Role_Id);
        }

        /// <summary>
        /// Result sets are named in order, so the procedure must return the role row before its
        /// task rows.
        /// </summary>
        public Security_GetRole_Output Execute()
        {
            var ds = this.ExecuteDataSet("Roles", "RoleTasks_Extended");
            return new Security_GetRole_Output(ds);
        }
        /// <summary>
        /// Wraps the DataSet and converts a named table each time a property is read.
        /// </summary>
        public sealed class Security_GetRole_Output
        {
            /// <summary>
            /// Shared by both properties; neither one changes it.
            /// </summary>
            private System.Data.DataSet dataSet;
            internal Security_GetRole_Output(System.Data.DataSet dataSet)
            {
                this.dataSet = dataSet;
            }
            /// <summary>
            /// AsStrongTyped runs on every access, so each read maps the table again.
            /// </summary>
            public IEnumerable<Tables.Roles> Roles
            {
                get { return this.dataSet.Tables["Roles"].AsStrongTyped<Tables.Roles>(); }
            }
            public IEnumerable<Tables.RoleTasks_Extended> RoleTasks_Extended
            {
                get { return this.dataSet.Tables["RoleTasks_Extended"].AsStrongTyped<Tables.RoleTasks_Extended>(); }
            }
        }

    }
}
