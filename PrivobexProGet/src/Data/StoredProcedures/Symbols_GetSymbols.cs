/*
 * Queries a stored procedure for Symbols rows by feed, a binary symbol id, a symbol file name and
 * an age value. Symbols is the same row type Packages_GetPackage returns as its second table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Symbols_GetSymbols : WrappedStoredProcedure<ProGetDataFactory> 
    {
        public Symbols_GetSymbols(int? Feed_Id, byte[] Symbol_Id, string SymbolFileName_Text, int? Symbol_Age)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            // Symbol_Id is raw bytes declared at size 16, so callers pass the id as a byte array,
            // not as text.
            this.AddParam("@Symbol_Id", DbType.Binary, 16, ParameterDirection.Input, Symbol_Id);
            this.AddParam("@SymbolFileName_Text", DbType.String, 255, ParameterDirection.Input, SymbolFileName_Text);
            this.AddParam("@Symbol_Age", DbType.Int32, 0, ParameterDirection.Input, Symbol_Age);
        }
        public IEnumerable<Tables.Symbols> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.Symbols>();
        }
        public IEnumerable<Tables.Symbols> Enumerate()
        {
            return this.ExecuteDataReader<Tables.Symbols>();
        }
    }
}
