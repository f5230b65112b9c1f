/*
 * Loads every role together with its tasks through the Security_GetRoles stored procedure, which
 * takes no parameters. The two result sets are read into a DataSet as "Roles" and
 * "RoleTasks_Extended", using the same names and order as Security_GetRole, and exposed as typed
 * rows through a nested output class.
 */
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Security_GetRoles] stored procedure.
    /// </summary>
    public class Security_GetRoles : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Security_GetRoles"/> class.
        /// </summary>
        public Security_GetRoles(
            )
        {
        }

        /// <summary>
        /// Names are assigned by position: roles first, then role tasks.
        /// </summary>
        public Security_GetRoles_Output Execute()
        {
            var ds = this.ExecuteDataSet("Roles", "RoleTasks_Extended");
            return new Security_GetRoles_Output(ds);
        }
        /// <summary>
        /// Holds the DataSet and maps a table by name each time a property is read.
        /// </summary>
        public sealed class Security_GetRoles_Output
        {
            private System.Data.DataSet dataSet;
            internal Security_GetRoles_Output(System.Data.DataSet dataSet)
            {
                this.dataSet = dataSet;
            }
            /// <summary>
            /// A typo in this name would make the lookup return no table, because the lookup is by
            /// name.
            /// </summary>
            public IEnumerable<Tables.Roles> Roles
            {
                get { return this.dataSet.Tables["Roles"].AsStrongTyped<Tables.Roles>(); }
            }
            /// <summary>
            /// Task rows for all roles come back in one table, so the caller must match them to
            /// roles itself.
            /// </summary>
            public IEnumerable<Tables.RoleTasks_Extended> RoleTasks_Extended
            {
                get { return this.dataSet.Tables["RoleTasks_Extended"].AsStrongTyped<Tables.RoleTasks_Extended>(); }
            }
        }

    }
}
