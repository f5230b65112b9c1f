/*
 * Wraps a stored procedure that deletes an API key by its value, typed and sized as in the
 * create-or-update call.
 */
using System.Data;
using Privobex.Data;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class ApiKeys_DeleteApiKey : WrappedStoredProcedure<ProGetDataFactory>
    {
        public ApiKeys_DeleteApiKey(string ApiKey_Value)
        {
            this.AddParam("@ApiKey_Value", DbType.AnsiString, 50, ParameterDirection.Input, ApiKey_Value);
        }
    }
}
