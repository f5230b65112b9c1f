/*
 * Runs a stored procedure that saves an environment from an id, a name and a server list sent as
 * one XML string, then returns the id.
 */
using System;
using System.Data;
using Privobex.Data;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Environments_CreateOrUpdateEnvironment : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Environments_CreateOrUpdateEnvironment(Int32? Environment_Id, String Environment_Name, String EnvironmentServers_Xml)
        {
            // InputOutput lets this one parameter carry the caller's id in and the id set by the
            // procedure back out.
            this.AddParam("@Environment_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Environment_Id);
            this.AddParam("@Environment_Name", DbType.String, 50, ParameterDirection.Input, Environment_Name);
            this.AddParam("@EnvironmentServers_Xml", DbType.Xml, 0, ParameterDirection.Input, EnvironmentServers_Xml);
        }

        public Int32? Environment_Id => this.GetParamVal<Int32?>("@Environment_Id");

        public Int32? Execute()
        {
            this.ExecuteNonQuery();
            return this.Environment_Id;
        }
    }
}
