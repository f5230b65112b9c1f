/*
 * Wraps a call to a stored procedure that adds a filter rule to a connector. The constructor binds
 * four parameters and Execute runs the procedure without reading rows. Filter_Sequence is then
 * read back from its InputOutput parameter.
 */
using System;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    #pragma warning disable 1591

    public class Connectors_AddFilter : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Connectors_AddFilter(Int32? Connector_Id, String Allow_Indicator, String Rule_Text, Int32? Filter_Sequence)
        {
            this.AddParam("@Connector_Id", DbType.Int32, 0, ParameterDirection.Input, Connector_Id);
            this.AddParam("@Allow_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Allow_Indicator);
            this.AddParam("@Rule_Text", DbType.AnsiString, 250, ParameterDirection.Input, Rule_Text);
            // This parameter is InputOutput, so Filter_Sequence returns whatever value the
            // procedure leaves here after Execute.
            this.AddParam("@Filter_Sequence", DbType.Int32, 0, ParameterDirection.InputOutput, Filter_Sequence);
        }

        public Int32? Filter_Sequence { get { return this.GetParamVal<Int32?>("@Filter_Sequence"); } }
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }

    #pragma warning restore 1591
}
