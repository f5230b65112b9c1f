/*
 * Records one download of an asset by passing its id to the Assets_IncrementDownloadCount stored
 * procedure, with a blocking method and a task-returning twin that send the same single Int32
 * parameter.
 */
namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        public sealed partial class Context
        {
            public void Assets_IncrementDownloadCount(System.Int32? AssetItem_Id)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@AssetItem_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, AssetItem_Id)
                };
                
                this.ExecuteNonQuery("Assets_IncrementDownloadCount", @params);
            }
            
            public System.Threading.Tasks.Task Assets_IncrementDownloadCountAsync(System.Int32? AssetItem_Id)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@AssetItem_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, AssetItem_Id)
                };
                
                // The task is handed back without an await, so this method adds no continuation of
                // its own; the caller must await the returned task to observe completion or an
                // error from the procedure.
                return this.ExecuteNonQueryAsync("Assets_IncrementDownloadCount", @params);
            }
        }
    }
}
