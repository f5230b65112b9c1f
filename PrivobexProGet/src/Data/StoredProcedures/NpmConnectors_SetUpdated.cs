using System;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Flags a connector as having been recently updated.</summary>
    public class NpmConnectors_SetUpdated : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NpmConnectors_SetUpdated instance.
        /// </summary>
        public NpmConnectors_SetUpdated(int? NpmConnector_Id)
        {
            this.AddParam("@NpmConnector_Id", DbType.Int32, 0, ParameterDirection.Input, NpmConnector_Id);
        }

        /// <summary>
        /// Executes the stored procedure.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
