/*
 * Loads a single script through the Scripts_GetScript stored procedure. The procedure returns
 * three result sets, which are read into one DataSet, and a nested output class exposes each set
 * as typed rows. The table names given to ExecuteDataSet must match the names the output class
 * looks up, or a property will find no table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Scripts_GetScript] stored procedure.
    /// </summary>
    public class Scripts_GetScript : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Scripts_GetScript"/> class.
        /// </summary>
        public Scripts_GetScript(
            int? Script_Id
            )
        {
            this.AddParam("@Script_Id", DbType.Int32, 0, ParameterDirection.Input, Script_Id);
        }

        /// <summary>
        /// The names are assigned to the result sets in the order the procedure returns them:
        /// script, then parameters, then deployment steps.
        /// </summary>
        public Scripts_GetScript_Output Execute()
        {
            var ds = this.ExecuteDataSet("Scripts_Extended", "ScriptParameters", "DeploymentSteps_Extended");
            return new Scripts_GetScript_Output(ds);
        }
        /// <summary>
        /// Holds the filled DataSet and maps a named table to typed rows on demand.
        /// </summary>
        public sealed class Scripts_GetScript_Output
        {
            /// <summary>
            /// Owned by this output object; each property reads from it.
            /// </summary>
            private System.Data.DataSet dataSet;
            internal Scripts_GetScript_Output(System.Data.DataSet dataSet)
            {
                this.dataSet = dataSet;
            }
            /// <summary>
            /// Calls AsStrongTyped again on every access, so cache the result if it is read more
            /// than once.
            /// </summary>
            public IEnumerable<Tables.Scripts_Extended> Scripts_Extended
            {
                get { return this.dataSet.Tables["Scripts_Extended"].AsStrongTyped<Tables.Scripts_Extended>(); }
            }
            public IEnumerable<Tables.ScriptParameters> ScriptParameters
            {
                get { return this.dataSet.Tables["ScriptParameters"].AsStrongTyped<Tables.ScriptParameters>(); }
            }
            public IEnumerable<Tables.DeploymentSteps_Extended> DeploymentSteps_Extended
            {
                get { return this.dataSet.Tables["DeploymentSteps_Extended"].AsStrongTyped<Tables.DeploymentSteps_Extended>(); }
            }
        }

    }
}
