/*
 * Wraps the stored procedures that write, read, remove and count hits on Bower packages within a
 * feed. Every call builds a GenericDbParameter array whose names, DbTypes and sizes must agree
 * with the procedure's declared parameters, then hands it to the context's execute helpers by
 * procedure name. Each operation exists as a blocking method and an async twin that build
 * identical arrays, so a change to any parameter has to be made in both. Apart from the feed-wide
 * listing, packages are addressed by the pair of feed id and package name.
 */
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        public sealed partial class Context
        {
            /// <summary>
            /// Package_Name is DbType.String (Unicode) with size 200, while Repository_Url is
            /// AnsiString with size 500. These widths and the Unicode/ANSI split are part of the
            /// contract with the procedure, so allowing a longer name or URL means changing both
            /// sides.
            /// </summary>
            public void BowerPackages_CreateOrUpdatePackage(System.Int32? Feed_Id, string Package_Name, string Repository_Url)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name),
                    new Privobex.Data.GenericDbParameter("@Repository_Url", System.Data.DbType.AnsiString, 500, System.Data.ParameterDirection.Input, Repository_Url)
                };
                
                this.ExecuteNonQuery("BowerPackages_CreateOrUpdatePackage", @params);
            }
            
            /// <summary>
            /// Builds the same three parameters as the blocking version and returns the
            /// ExecuteNonQueryAsync task unawaited, leaving the await to the caller.
            /// </summary>
            public System.Threading.Tasks.Task BowerPackages_CreateOrUpdatePackageAsync(System.Int32? Feed_Id, string Package_Name, string Repository_Url)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name),
                    new Privobex.Data.GenericDbParameter("@Repository_Url", System.Data.DbType.AnsiString, 500, System.Data.ParameterDirection.Input, Repository_Url)
                };
                
                return this.ExecuteNonQueryAsync("BowerPackages_CreateOrUpdatePackage", @params);
            }
            
            /// <summary>
            /// Sends only the feed id and name, the same key pair that the get and hit-count calls
            /// use.
            /// </summary>
            public void BowerPackages_DeletePackage(System.Int32? Feed_Id, string Package_Name)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name)
                };
                
                this.ExecuteNonQuery("BowerPackages_DeletePackage", @params);
            }
            
            public System.Threading.Tasks.Task BowerPackages_DeletePackageAsync(System.Int32? Feed_Id, string Package_Name)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name)
                };
                
                return this.ExecuteNonQueryAsync("BowerPackages_DeletePackage", @params);
            }
            
            /// <summary>
            /// Keeps only the first row that EnumerateTable yields. FirstOrDefault gives the type's
            /// default (null for a class) when no package matches, so callers must check the result
            /// before using it. Any further rows are ignored.
            /// </summary>
            public Tables.BowerPackages BowerPackages_GetPackage(System.Int32? Feed_Id, string Package_Name)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name)
                };
                
                return this.EnumerateTable<Tables.BowerPackages>("BowerPackages_GetPackage", @params).FirstOrDefault();
            }
            
            /// <summary>
            /// Unlike the blocking version, this awaits ExecuteTableAsync to get a whole list and
            /// only then takes the first element. ConfigureAwait(false) keeps the continuation from
            /// resuming on a captured synchronization context.
            /// </summary>
            public async Task<Tables.BowerPackages> BowerPackages_GetPackageAsync(System.Int32? Feed_Id, string Package_Name)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name)
                };
                
                return (await this.ExecuteTableAsync<Tables.BowerPackages>("BowerPackages_GetPackage", @params).ConfigureAwait(false)).FirstOrDefault();
            }
            
            /// <summary>
            /// The EnumerateTable result is passed straight through with no ToList, and it is typed
            /// only as IEnumerable, whereas the async twin returns an IList. A caller that needs a
            /// count or several passes should copy it first.
            /// </summary>
            public IEnumerable<Tables.BowerPackages> BowerPackages_GetPackages(System.Int32? Feed_Id)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id)
                };
                
                return this.EnumerateTable<Tables.BowerPackages>("BowerPackages_GetPackages", @params);
            }
            
            public System.Threading.Tasks.Task<System.Collections.Generic.IList<Tables.BowerPackages>> BowerPackages_GetPackagesAsync(System.Int32? Feed_Id)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id)
                };
                
                return this.ExecuteTableAsync<Tables.BowerPackages>("BowerPackages_GetPackages", @params);
            }
            
            /// <summary>
            /// Takes the same feed-and-name key as delete and get. Nothing is read back, so the
            /// caller learns neither the new count nor whether a matching package existed.
            /// </summary>
            public void BowerPackages_IncrementHitCount(System.Int32? Feed_Id, string Package_Name)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name)
                };
                
                this.ExecuteNonQuery("BowerPackages_IncrementHitCount", @params);
            }
            
            public System.Threading.Tasks.Task BowerPackages_IncrementHitCountAsync(System.Int32? Feed_Id, string Package_Name)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Package_Name", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Package_Name)
                };
                
                return this.ExecuteNonQueryAsync("BowerPackages_IncrementHitCount", @params);
            }
        }
    }
}
