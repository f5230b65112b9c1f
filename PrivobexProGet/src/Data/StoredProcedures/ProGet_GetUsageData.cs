/*
 * Runs a stored procedure with one XML parameter that carries a value in and back out, and returns
 * that parameter's value after the call.
 */
using System.Data;
using Privobex.Data;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// // dbo.ProGet_GetUsageData
    /// </summary>
    public class ProGet_GetUsageData : WrappedStoredProcedure<ProGetDataFactory>
    {
        public ProGet_GetUsageData(string UsageData_Xml)
        {
            // InputOutput lets the procedure replace the value passed in.
            this.AddParam("@UsageData_Xml", DbType.Xml, 0, ParameterDirection.InputOutput, UsageData_Xml);
        }

        public string UsageData_Xml { get { return this.GetParamVal<string>("@UsageData_Xml"); } }

        public string Execute()
        {
            this.ExecuteNonQuery();
            // Read after ExecuteNonQuery, so this is the value the parameter holds once the
            // procedure has run.
            return UsageData_Xml;
        }
    }
}
