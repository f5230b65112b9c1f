/*
 * Wraps a stored procedure call that creates or updates an API key, binding the key value, its
 * description and an environment id list as input parameters.
 */
using System;
using System.Data;
using Privobex.Data;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class ApiKeys_CreateOrUpdateApiKey : WrappedStoredProcedure<ProGetDataFactory>
    {
        public ApiKeys_CreateOrUpdateApiKey(string ApiKey_Value, string ApiKey_Description, string EnvironmentIdList_CSV)
        {
            this.AddParam("@ApiKey_Value", DbType.AnsiString, 50, ParameterDirection.Input, ApiKey_Value);
            this.AddParam("@ApiKey_Description", DbType.String, -1, ParameterDirection.Input, ApiKey_Description);
            // The environment ids travel as one comma-separated text value, not as separate
            // parameters.
            this.AddParam("@EnvironmentIdList_CSV", DbType.AnsiString, -1, ParameterDirection.Input, EnvironmentIdList_CSV);
        }
    }
}
