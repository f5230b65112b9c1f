/*
 * Passes a single environment id, input-only, to a stored procedure and returns nothing once it
 * has run.
 */
using System;
using System.Data;
using Privobex.Data;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Environments_DeleteEnvironment : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Environments_DeleteEnvironment(Int32? Environment_Id)
        {
            this.AddParam("@Environment_Id", DbType.Int32, 0, ParameterDirection.Input, Environment_Id);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
