/*
 * Exposes the vulnerability stored procedures as typed synchronous and asynchronous methods on
 * DB.Context. Each method builds a GenericDbParameter array and passes it, with the procedure
 * name, to an execution helper. Create-or-update marks @Vulnerability_Id as InputOutput and
 * returns whatever id the procedure leaves in it, reading it by its position in the array. The
 * list queries map rows to Vulnerabilities_Extended. The single-vulnerability lookup reads two
 * result sets in turn, extended rows and then comments, into one
 * Outputs.Vulnerabilities_GetVulnerability object. Deletes and the external update return nothing.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Privobex.Data;
using System.Collections.Generic;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    { 
        partial class Context
        {
            /// <summary>Invokes the Vulnerabilities_CreateOrUpdateVulnerability stored procedure.</summary>
            /// <param name="FeedType_Name"></param>
            /// <param name="External_Id"></param>
            /// <param name="Package_Name"></param>
            /// <param name="Package_Versions"></param>
            /// <param name="Title_Text"></param>
            /// <param name="Description_Text"></param>
            /// <param name="VulnerabilitySource_Id"></param>
             /// <param name="Vulnerability_Id"></param>
            public int? Vulnerabilities_CreateOrUpdateVulnerability(string FeedType_Name, string External_Id, string Package_Name, string Package_Versions, string Title_Text, string Description_Text, int? VulnerabilitySource_Id, int? Vulnerability_Id = default(int?))
            {
                // Order matters here: @Vulnerability_Id must stay at index 7, because both this
                // method and its async twin read it back by that position. FeedType_Name and
                // External_Id are declared as 20-character ANSI strings, and package name and
                // versions as 200. The description uses size -1 instead of a fixed limit.
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@FeedType_Name", System.Data.DbType.AnsiString, 20).SetValue(FeedType_Name),
                    new GenericDbParameter("@External_Id", System.Data.DbType.AnsiString, 20).SetValue(External_Id),
                    new GenericDbParameter("@Package_Name", System.Data.DbType.AnsiString, 200).SetValue(Package_Name),
                    new GenericDbParameter("@Package_Versions", System.Data.DbType.AnsiString, 200).SetValue(Package_Versions),
                    new GenericDbParameter("@Title_Text", System.Data.DbType.String, 200).SetValue(Title_Text),
                    new GenericDbParameter("@Description_Text", System.Data.DbType.String, -1).SetValue(Description_Text),
                    new GenericDbParameter("@VulnerabilitySource_Id", System.Data.DbType.Int32, 0).SetValue(VulnerabilitySource_Id),
                    new GenericDbParameter("@Vulnerability_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.InputOutput).SetValue(Vulnerability_Id)};
                // The call runs synchronously, and the InputOutput value is only available on
                // parameters[7] after it returns.
                this.ExecuteNonQuery("Vulnerabilities_CreateOrUpdateVulnerability", parameters);
                // A DBNull left by the procedure becomes a null result; otherwise the boxed Int32
                // is unboxed to int?. For example, if the caller passes null and the procedure
                // sets the id to 42, the method returns 42. If the procedure leaves it null, the
                // method returns null.
                return parameters[7].Value == DBNull.Value ? null : (int?)parameters[7].Value;
            }

            /// <summary>Invokes the Vulnerabilities_CreateOrUpdateVulnerability stored procedure asynchronously.</summary>
            /// <param name="FeedType_Name"></param>
            /// <param name="External_Id"></param>
            /// <param name="Package_Name"></param>
            /// <param name="Package_Versions"></param>
            /// <param name="Title_Text"></param>
            /// <param name="Description_Text"></param>
            /// <param name="VulnerabilitySource_Id"></param>
             /// <param name="Vulnerability_Id"></param>
            public System.Threading.Tasks.Task<int?> Vulnerabilities_CreateOrUpdateVulnerabilityAsync(string FeedType_Name, string External_Id, string Package_Name, string Package_Versions, string Title_Text, string Description_Text, int? VulnerabilitySource_Id, int? Vulnerability_Id = default(int?))
            {
                // This array must match the synchronous version entry for entry, including
                // @Vulnerability_Id as InputOutput at index 7.
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@FeedType_Name", System.Data.DbType.AnsiString, 20).SetValue(FeedType_Name),
                    new GenericDbParameter("@External_Id", System.Data.DbType.AnsiString, 20).SetValue(External_Id),
                    new GenericDbParameter("@Package_Name", System.Data.DbType.AnsiString, 200).SetValue(Package_Name),
                    new GenericDbParameter("@Package_Versions", System.Data.DbType.AnsiString, 200).SetValue(Package_Versions),
                    new GenericDbParameter("@Title_Text", System.Data.DbType.String, 200).SetValue(Title_Text),
                    new GenericDbParameter("@Description_Text", System.Data.DbType.String, -1).SetValue(Description_Text),
                    new GenericDbParameter("@VulnerabilitySource_Id", System.Data.DbType.Int32, 0).SetValue(VulnerabilitySource_Id),
                    new GenericDbParameter("@Vulnerability_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.InputOutput).SetValue(Vulnerability_Id)};
                // ExecuteScalarAsync is given 7, which is the position of @Vulnerability_Id in the
                // array and the same index the synchronous version reads after its call. The
                // task's int? therefore corresponds to that parameter.
                return this.ExecuteScalarAsync<int?>("Vulnerabilities_CreateOrUpdateVulnerability", parameters, 7);
            }

            /// <summary>Invokes the Vulnerabilities_DeleteVulnerability stored procedure.</summary>
            /// <param name="Vulnerability_Id"></param>
            public void Vulnerabilities_DeleteVulnerability(int? Vulnerability_Id)
            {
                // Here the id is a plain input parameter, unlike the InputOutput one in
                // create-or-update, and nothing is read back from it.
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Vulnerability_Id", System.Data.DbType.Int32, 0).SetValue(Vulnerability_Id)
                };
                // This blocks until the delete procedure finishes and returns no status or count.
                this.ExecuteNonQuery("Vulnerabilities_DeleteVulnerability", parameters);
            }

            /// <summary>Invokes the Vulnerabilities_DeleteVulnerability stored procedure asynchronously.</summary>
            /// <param name="Vulnerability_Id"></param>
            public System.Threading.Tasks.Task Vulnerabilities_DeleteVulnerabilityAsync(int? Vulnerability_Id)
            {
                // This is the same single input parameter as the synchronous delete.
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Vulnerability_Id", System.Data.DbType.Int32, 0).SetValue(Vulnerability_Id)
                };
                // The task is returned unawaited. Callers must await it to observe completion or
                // errors from the procedure.
                return this.ExecuteNonQueryAsync("Vulnerabilities_DeleteVulnerability", parameters);
            }

            /// <summary>Invokes the Vulnerabilities_GetVulnerabilities stored procedure.</summary>
            /// <param name="FeedType_Name"></param>
            /// <param name="Package_Name"></param>
            /// <param name="Max_Count"></param>
            public IEnumerable<Vulnerabilities_Extended> Vulnerabilities_GetVulnerabilities(string FeedType_Name = default(string), string Package_Name = default(string), int? Max_Count = default(int?))
            {
                // All three arguments are optional and default to null. Max_Count is sent as a
                // plain Int32, so any row limit is applied by the procedure and not in this C#
                // code.
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@FeedType_Name", System.Data.DbType.AnsiString, 20).SetValue(FeedType_Name),
                    new GenericDbParameter("@Package_Name", System.Data.DbType.AnsiString, 200).SetValue(Package_Name),
                    new GenericDbParameter("@Max_Count", System.Data.DbType.Int32, 0).SetValue(Max_Count)
                };
                // EnumerateTable maps each returned row to Vulnerabilities_Extended, which is the
                // same type the per-package query and GetVulnerability use.
                return this.EnumerateTable<Vulnerabilities_Extended>("Vulnerabilities_GetVulnerabilities", parameters);
            }

            /// <summary>Invokes the Vulnerabilities_GetVulnerabilities stored procedure asynchronously.</summary>
            /// <param name="FeedType_Name"></param>
            /// <param name="Package_Name"></param>
            /// <param name="Max_Count"></param>
            public Task<IList<Vulnerabilities_Extended>> Vulnerabilities_GetVulnerabilitiesAsync(string FeedType_Name = default(string), string Package_Name = default(string), int? Max_Count = default(int?))
            {
                // The parameters and defaults are identical to the synchronous query, and both
                // must change together.
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@FeedType_Name", System.Data.DbType.AnsiString, 20).SetValue(FeedType_Name),
                    new GenericDbParameter("@Package_Name", System.Data.DbType.AnsiString, 200).SetValue(Package_Name),
                    new GenericDbParameter("@Max_Count", System.Data.DbType.Int32, 0).SetValue(Max_Count)
                };
                // The async form collects the rows into an IList wrapped in a Task.
                return this.ExecuteTableAsync<Vulnerabilities_Extended>("Vulnerabilities_GetVulnerabilities", parameters);
            }

            /// <summary>Invokes the Vulnerabilities_GetVulnerabilitiesForPackage stored procedure.</summary>
            /// <param name="Feed_Id"></param>
            /// <param name="Package_Name"></param>
            public IEnumerable<Vulnerabilities_Extended> Vulnerabilities_GetVulnerabilitiesForPackage(int? Feed_Id, string Package_Name)
            {
                // This filters by feed id rather than by feed type name. The package name keeps
                // the same 200-character ANSI size used elsewhere in this file.
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0).SetValue(Feed_Id),
                    new GenericDbParameter("@Package_Name", System.Data.DbType.AnsiString, 200).SetValue(Package_Name)
                };
                // It returns the same Vulnerabilities_Extended row type as the general query, so
                // callers can handle both results the same way.
                return this.EnumerateTable<Vulnerabilities_Extended>("Vulnerabilities_GetVulnerabilitiesForPackage", parameters);
            }

            /// <summary>Invokes the Vulnerabilities_GetVulnerabilitiesForPackage stored procedure asynchronously.</summary>
            /// <param name="Feed_Id"></param>
            /// <param name="Package_Name"></param>
            public Task<IList<Vulnerabilities_Extended>> Vulnerabilities_GetVulnerabilitiesForPackageAsync(int? Feed_Id, string Package_Name)
            {
                // The parameters mirror the synchronous per-package query.
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0).SetValue(Feed_Id),
                    new GenericDbParameter("@Package_Name", System.Data.DbType.AnsiString, 200).SetValue(Package_Name)
                };
                // The task resolves to the list of rows for the given feed and package name.
                return this.ExecuteTableAsync<Vulnerabilities_Extended>("Vulnerabilities_GetVulnerabilitiesForPackage", parameters);
            }

            /// <summary>Invokes the Vulnerabilities_GetVulnerability stored procedure.</summary>
            /// <param name="Vulnerability_Id"></param>
            public Outputs.Vulnerabilities_GetVulnerability Vulnerabilities_GetVulnerability(int? Vulnerability_Id)
            {
                // The lookup takes one input, the vulnerability id. Both the result sets below
                // come from this single call.
                var parameters = new GenericDbParameter[] { new GenericDbParameter("@Vulnerability_Id", System.Data.DbType.Int32, 0).SetValue(Vulnerability_Id) };
                // The output object starts empty, and its two list properties are filled below in
                // result-set order.
                var results = new Outputs.Vulnerabilities_GetVulnerability();
                // The using block disposes the result set when it ends, so both sets must be fully
                // read inside it.
                using (var resultSet = this.Execute("Vulnerabilities_GetVulnerability", parameters))
                {
                    // ToList copies the first set's rows now, before NextResult moves the shared
                    // reader on to the comments set.
                    results.Vulnerabilities_Extended = resultSet.Read<Vulnerabilities_Extended>().ToList();
                    // This advances to the second result set. The procedure must return extended
                    // rows first and comments second, or rows would be mapped to the wrong type.
                    resultSet.Reader.NextResult();
                    // The comments are copied into a list in the same way, while the reader still
                    // points at the second set.
                    results.VulnerabilityComments = resultSet.Read<VulnerabilityComments>().ToList();
                    // This moves the reader past the comments set before disposal. No further set
                    // is read into the results.
                    resultSet.Reader.NextResult();
                }
                // The returned object's lists were already copied, so it remains usable after the
                // result set has been disposed.
                return results;
            }

            /// <summary>Invokes the Vulnerabilities_GetVulnerability stored procedure asynchronously.</summary>
            /// <param name="Vulnerability_Id"></param>
            public async Task<Outputs.Vulnerabilities_GetVulnerability> Vulnerabilities_GetVulnerabilityAsync(int? Vulnerability_Id)
            {
                // This is the same single id parameter as the synchronous lookup.
                var parameters = new GenericDbParameter[] { new GenericDbParameter("@Vulnerability_Id", System.Data.DbType.Int32, 0).SetValue(Vulnerability_Id) };
                // The output object is filled in the same order as in the synchronous version.
                var results = new Outputs.Vulnerabilities_GetVulnerability();
                // ConfigureAwait(false) lets the continuation run without returning to the
                // caller's synchronization context. The using block still disposes the result set
                // after both reads.
                using (var resultSet = await this.ExecuteAsync("Vulnerabilities_GetVulnerability", parameters).ConfigureAwait(false))
                {
                    // ReadAllAsync is awaited to completion before the reader is advanced, so the
                    // first set is fully consumed first.
                    results.Vulnerabilities_Extended = await resultSet.ReadAllAsync<Vulnerabilities_Extended>().ConfigureAwait(false);
                    // This moves to the comments set asynchronously, and relies on the same set
                    // order as the synchronous version.
                    await resultSet.Reader.NextResultAsync().ConfigureAwait(false);
                    // The comments are read in full while the reader is on the second set.
                    results.VulnerabilityComments = await resultSet.ReadAllAsync<VulnerabilityComments>().ConfigureAwait(false);
                    // This advances past the comments set, as the synchronous version does, before
                    // disposal.
                    await resultSet.Reader.NextResultAsync().ConfigureAwait(false);
                }
                // The result is returned after disposal and holds only the lists that were already
                // read.
                return results;
            }

            /// <summary>Invokes the Vulnerabilities_UpdateExternalVulnerability stored procedure.</summary>
            /// <param name="FeedType_Name"></param>
            /// <param name="External_Id"></param>
            /// <param name="Package_Name"></param>
            /// <param name="Package_Versions"></param>
            /// <param name="Title_Text"></param>
            /// <param name="Description_Text"></param>
            /// <param name="VulnerabilitySource_Id"></param>
            public void Vulnerabilities_UpdateExternalVulnerability(string FeedType_Name, string External_Id, string Package_Name, string Package_Versions, string Title_Text, string Description_Text, int? VulnerabilitySource_Id)
            {
                // These are the same first seven parameters, in the same order and sizes, as
                // create-or-update, but without @Vulnerability_Id. No id is passed in or read
                // back.
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@FeedType_Name", System.Data.DbType.AnsiString, 20).SetValue(FeedType_Name),
                    new GenericDbParameter("@External_Id", System.Data.DbType.AnsiString, 20).SetValue(External_Id),
                    new GenericDbParameter("@Package_Name", System.Data.DbType.AnsiString, 200).SetValue(Package_Name),
                    new GenericDbParameter("@Package_Versions", System.Data.DbType.AnsiString, 200).SetValue(Package_Versions),
                    new GenericDbParameter("@Title_Text", System.Data.DbType.String, 200).SetValue(Title_Text),
                    new GenericDbParameter("@Description_Text", System.Data.DbType.String, -1).SetValue(Description_Text),
                    new GenericDbParameter("@VulnerabilitySource_Id", System.Data.DbType.Int32, 0).SetValue(VulnerabilitySource_Id)};
                // This runs synchronously and returns nothing. There is no async variant of this
                // procedure in this class.
                this.ExecuteNonQuery("Vulnerabilities_UpdateExternalVulnerability", parameters);
            }
        }
    }
}
