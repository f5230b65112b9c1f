/*
 * Data-access methods on the database context, each calling one stored procedure by name with a
 * parameter array whose order, types, sizes and directions must match what that procedure
 * declares. Most procedures come as a synchronous and an asynchronous pair that build identical
 * arrays and differ only in the execute call and return type. Results come back in three ways:
 * nothing for update and delete, an id read back from an InputOutput parameter for
 * create-or-update, and rows mapped to table types for the two queries. Connections and commands
 * come from the ProGetDatabaseContext base, so these methods keep no state of their own.
 */
using Privobex.Data;
namespace Privobex.ProGet.Data
{
	public static partial class DB
	{
		public sealed partial class Context : ProGetDatabaseContext
		{
			/// <summary>
			/// Returns the execute task without awaiting it, so a caller sees procedure errors only
			/// when it awaits the result. The two identifiers and both package fields are sent as
			/// non-Unicode AnsiString, while the title and description are Unicode String.
			/// Description_Text alone has size -1 rather than a fixed length.
			/// </summary>
			public System.Threading.Tasks.Task Vulnerabilities_UpdateExternalVulnerabilityAsync(string FeedType_Name, string External_Id, string Package_Name, string Package_Versions, string Title_Text, string Description_Text, int? VulnerabilitySource_Id)
			{
				GenericDbParameter[] @params = new GenericDbParameter[]
				{
					new GenericDbParameter("@FeedType_Name", System.Data.DbType.AnsiString, 20, System.Data.ParameterDirection.Input, FeedType_Name),
					new GenericDbParameter("@External_Id", System.Data.DbType.AnsiString, 20, System.Data.ParameterDirection.Input, External_Id),
					new GenericDbParameter("@Package_Name", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Package_Name),
					new GenericDbParameter("@Package_Versions", System.Data.DbType.AnsiString, 200, System.Data.ParameterDirection.Input, Package_Versions),
					new GenericDbParameter("@Title_Text", System.Data.DbType.String, 200, System.Data.ParameterDirection.Input, Title_Text),
					new GenericDbParameter("@Description_Text", System.Data.DbType.String, -1, System.Data.ParameterDirection.Input, Description_Text),
					new GenericDbParameter("@VulnerabilitySource_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, VulnerabilitySource_Id)
				};
				return this.ExecuteNonQueryAsync("Vulnerabilities_UpdateExternalVulnerability", @params);
			}

			/// <summary>
			/// VulnerabilitySource_Id goes in both directions so the procedure can write an id back
			/// into it. After the call, the method reads position 2 of the array, so the id
			/// parameter must stay third. A DBNull left in that parameter becomes null, and any
			/// other value is cast to int?.
			/// </summary>
			public int? VulnerabilitySources_CreateOrUpdateVulnerabilitySource(string VulnerabilitySource_Name, string Configuration_Xml, int? VulnerabilitySource_Id = null)
			{
				GenericDbParameter[] @params = new GenericDbParameter[]
				{
					new GenericDbParameter("@VulnerabilitySource_Name", System.Data.DbType.AnsiString, 50, System.Data.ParameterDirection.Input, VulnerabilitySource_Name),
					new GenericDbParameter("@Configuration_Xml", System.Data.DbType.Xml, 0, System.Data.ParameterDirection.Input, Configuration_Xml),
					new GenericDbParameter("@VulnerabilitySource_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.InputOutput, VulnerabilitySource_Id)
				};
				this.ExecuteNonQuery("VulnerabilitySources_CreateOrUpdateVulnerabilitySource", @params);
				return System.Convert.IsDBNull(@params[2].Value) ? null : (int?) @params[2].Value;
			}
			/// <summary>
			/// Builds the same three parameters as the synchronous version, but the id comes back
			/// through the execute helper's task instead of being read here.
			/// </summary>
			public System.Threading.Tasks.Task<int?> VulnerabilitySources_CreateOrUpdateVulnerabilitySourceAsync(string VulnerabilitySource_Name, string Configuration_Xml, int? VulnerabilitySource_Id = null)
			{
				GenericDbParameter[] @params = new GenericDbParameter[]
				{
					new GenericDbParameter("@VulnerabilitySource_Name", System.Data.DbType.AnsiString, 50, System.Data.ParameterDirection.Input, VulnerabilitySource_Name),
					new GenericDbParameter("@Configuration_Xml", System.Data.DbType.Xml, 0, System.Data.ParameterDirection.Input, Configuration_Xml),
					new GenericDbParameter("@VulnerabilitySource_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.InputOutput, VulnerabilitySource_Id)
				};
				// The 2 is the array position of the InputOutput id parameter, the same position
				// the synchronous version reads after its call.
				return this.ExecuteScalarAsync<int?>("VulnerabilitySources_CreateOrUpdateVulnerabilitySource", @params, 2);
			}

			/// <summary>
			/// The id is Input only, so nothing is read back and the method returns nothing.
			/// </summary>
			public void VulnerabilitySources_DeleteVulnerabilitySource(int? VulnerabilitySource_Id)
			{
				GenericDbParameter[] @params = new GenericDbParameter[]
				{
					new GenericDbParameter("@VulnerabilitySource_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, VulnerabilitySource_Id)
				};
				this.ExecuteNonQuery("VulnerabilitySources_DeleteVulnerabilitySource", @params);
			}
			/// <summary>
			/// Returns the task unawaited, like the other async wrappers.
			/// </summary>
			public System.Threading.Tasks.Task VulnerabilitySources_DeleteVulnerabilitySourceAsync(int? VulnerabilitySource_Id)
			{
				GenericDbParameter[] @params = new GenericDbParameter[]
				{
					new GenericDbParameter("@VulnerabilitySource_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, VulnerabilitySource_Id)
				};
				return this.ExecuteNonQueryAsync("VulnerabilitySources_DeleteVulnerabilitySource", @params);
			}

			/// <summary>
			/// Returns an IEnumerable from EnumerateTable, while the async counterpart returns an
			/// IList from ExecuteTableAsync. Code that indexes or counts the result therefore needs
			/// the async form or its own copy.
			/// </summary>
			public System.Collections.Generic.IEnumerable<Tables.PackagesSlim_Combined> VulnerabilitySources_GetAllPackages(int? VulnerabilitySource_Id)
			{
				GenericDbParameter[] @params = new GenericDbParameter[]
				{
					new GenericDbParameter("@VulnerabilitySource_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, VulnerabilitySource_Id)
				};
				return this.EnumerateTable<Tables.PackagesSlim_Combined>("VulnerabilitySources_GetAllPackages", @params);
			}
			public System.Threading.Tasks.Task<System.Collections.Generic.IList<Tables.PackagesSlim_Combined>> VulnerabilitySources_GetAllPackagesAsync(int? VulnerabilitySource_Id)
			{
				GenericDbParameter[] @params = new GenericDbParameter[]
				{
					new GenericDbParameter("@VulnerabilitySource_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, VulnerabilitySource_Id)
				};
				return this.ExecuteTableAsync<Tables.PackagesSlim_Combined>("VulnerabilitySources_GetAllPackages", @params);
			}

			/// <summary>
			/// The procedure takes no arguments, yet an empty parameter array is still passed to
			/// the execute helper.
			/// </summary>
			public System.Collections.Generic.IEnumerable<Tables.VulnerabilitySources> VulnerabilitySources_GetVulnerabilitySources()
			{
				GenericDbParameter[] @params = new GenericDbParameter[]
				{
				};
				return this.EnumerateTable<Tables.VulnerabilitySources>("VulnerabilitySources_GetVulnerabilitySources", @params);
			}
			public System.Threading.Tasks.Task<System.Collections.Generic.IList<Tables.VulnerabilitySources>> VulnerabilitySources_GetVulnerabilitySourcesAsync()
			{
				GenericDbParameter[] @params = new GenericDbParameter[]
				{
				};
				return this.ExecuteTableAsync<Tables.VulnerabilitySources>("VulnerabilitySources_GetVulnerabilitySources", @params);
			}

        }	
	}
}
