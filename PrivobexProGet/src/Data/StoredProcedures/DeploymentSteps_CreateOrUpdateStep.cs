/*
 * Wraps the stored procedure that creates or updates a deployment step and hands back the step id
 * that the procedure writes to its InputOutput parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Privobex.Data;
using Privobex.ProGet.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;
using T = Privobex.ProGet.Data.Tables;
using SP = Privobex.ProGet.Data.StoredProcedures;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class DeploymentSteps_CreateOrUpdateStep : WrappedStoredProcedure<ProGetDataFactory>
    {
        public DeploymentSteps_CreateOrUpdateStep(int? DeploymentStep_Id, string DeploymentStepType_Code, int? Script_Id, int? Feed_Id, int? Project_Id, string Package_Name, string Parameters_Xml)
        {
            // InputOutput: the id goes in with the call, and the procedure's value replaces it
            // afterwards, read through DeploymentStep_Id.
            this.AddParam("@DeploymentStep_Id", DbType.Int32, 0, ParameterDirection.InputOutput, DeploymentStep_Id);
            // The step type is a one-character code, sent as a fixed-length non-Unicode string.
            this.AddParam("@DeploymentStepType_Code", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, DeploymentStepType_Code);
            this.AddParam("@Script_Id", DbType.Int32, 0, ParameterDirection.Input, Script_Id);
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Project_Id", DbType.Int32, 0, ParameterDirection.Input, Project_Id);
            this.AddParam("@Package_Name", DbType.String, 50, ParameterDirection.Input, Package_Name);
            // Parameters are passed as an XML string with no size set.
            this.AddParam("@Parameters_Xml", DbType.Xml, 0, ParameterDirection.Input, Parameters_Xml);
        }
        public int? DeploymentStep_Id { get { return base.GetParamVal<int?>("@DeploymentStep_Id"); } }
        /// <summary>
        /// Output values exist only after the command runs, so the id is read after
        /// ExecuteNonQuery.
        /// </summary>
        public int? Execute()
        {
            this.ExecuteNonQuery();
            return this.DeploymentStep_Id;
        }
    }
}
