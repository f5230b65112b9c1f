/*
 * Sends an environment id and the sequence position it should move to, both input-only, to a
 * stored procedure, so Execute reports nothing back to the caller.
 */
using System;
using System.Data;
using Privobex.Data;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Environments_MoveEnvironment : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Environments_MoveEnvironment(Int32? Environment_Id, Int32? New_Environment_Sequence)
        {
            this.AddParam("@Environment_Id", DbType.Int32, 0, ParameterDirection.Input, Environment_Id);
            this.AddParam("@New_Environment_Sequence", DbType.Int32, 0, ParameterDirection.Input, New_Environment_Sequence);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
