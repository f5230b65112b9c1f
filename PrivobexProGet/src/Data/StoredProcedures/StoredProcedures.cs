/*
 * Each class wraps one database stored procedure, whose name matches the class name, and is
 * derived from WrappedStoredProcedure bound to ProGetDataFactory. The constructor registers every
 * argument as a named, typed parameter, and Execute runs the procedure. The create-or-update
 * classes run it as a non-query and then read back the InputOutput sequence parameter. The read
 * classes pass a list of table names to ExecuteDataSet and hand the resulting DataSet to a nested
 * Output class. Output looks up tables by those same names. Package steps are keyed by feed and
 * package name; project steps are keyed by project, sequence and a one-character code.
 */
#pragma warning disable 1591

namespace Privobex.ProGet.Data.StoredProcedures
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using Privobex.Data;

	/// <summary>
	/// Wraps the package create-or-update procedure; a caller builds one instance per call and
	/// reads the resulting sequence from Execute.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Privobex.DataProviderClassGenerator", "2.9.7.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class PackageDeploymentSteps_CreateOrUpdateStep : WrappedStoredProcedure<ProGetDataFactory>
	{
		/// <summary>
		/// All arguments are nullable, so a null is passed through to AddParam rather than rejected
		/// here.
		/// </summary>
		public PackageDeploymentSteps_CreateOrUpdateStep (
			int? Feed_Id,
			string Package_Name,
			int? DeploymentStep_Sequence,
			int? Script_Id,
			string Parameters_Xml
		)
		{
			this.AddParam ("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
			// The package name parameter is declared as a Unicode string with size 50, while the
			// integer and XML parameters use size 0.
			this.AddParam ("@Package_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, Package_Name);
			// This parameter is InputOutput, so the procedure can write a sequence back into it.
			// For example, a caller passes null and may get back the sequence the procedure
			// assigned.
			this.AddParam ("@DeploymentStep_Sequence", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.InputOutput, DeploymentStep_Sequence);
			this.AddParam ("@Script_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Script_Id);
			// Parameters_Xml is sent as DbType.Xml, so the string is expected to hold an XML
			// document.
			this.AddParam ("@Parameters_Xml", System.Data.DbType.Xml, 0, System.Data.ParameterDirection.Input, Parameters_Xml);
		}

		/// <summary>
		/// Reads the current value of the sequence parameter; before Execute runs, this is the
		/// value given to the constructor rather than one from the database.
		/// </summary>
		public int? DeploymentStep_Sequence
		{
			get { return this.GetParamVal<int?>("@DeploymentStep_Sequence"); }
		}

		/// <summary>
		/// The sequence is read only after ExecuteNonQuery returns, because that is when the output
		/// parameter value becomes available.
		/// </summary>
		public int? Execute()
		{
			base.ExecuteNonQuery();
			return this.DeploymentStep_Sequence;
		}

	}

	/// <summary>
	/// Deletes one package step identified by feed, package name and sequence; unlike the
	/// create-or-update class, the sequence here is input only.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Privobex.DataProviderClassGenerator", "2.9.7.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class PackageDeploymentSteps_DeleteStep : WrappedStoredProcedure<ProGetDataFactory>
	{
		public PackageDeploymentSteps_DeleteStep (
			int? Feed_Id,
			string Package_Name,
			int? DeploymentStep_Sequence
		)
		{
			this.AddParam ("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
			this.AddParam ("@Package_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, Package_Name);
			this.AddParam ("@DeploymentStep_Sequence", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, DeploymentStep_Sequence);
		}

		/// <summary>
		/// Returns nothing, so the caller gets no count of the rows removed.
		/// </summary>
		public void Execute()
		{
			base.ExecuteNonQuery();
		}

	}

	/// <summary>
	/// Reads all steps of one package; it takes no sequence, unlike PackageDeploymentSteps_GetStep,
	/// which returns the same two tables.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Privobex.DataProviderClassGenerator", "2.9.7.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class PackageDeploymentSteps_GetPackageSteps : WrappedStoredProcedure<ProGetDataFactory>
	{
		public PackageDeploymentSteps_GetPackageSteps (
			int? Feed_Id,
			string Package_Name
		)
		{
			this.AddParam ("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
			this.AddParam ("@Package_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, Package_Name);
		}

		public PackageDeploymentSteps_GetPackageSteps_Output Execute()
		{
			// The two names label the returned tables and are used again by the Output properties
			// to find them. A name changed in one place but not the other would make that lookup
			// fail.
			return new PackageDeploymentSteps_GetPackageSteps_Output(this.ExecuteDataSet(new string[] { "PackageDeploymentSteps_Extended", "PackageDeploymentStepParameters_Extended" }));
		}

		/// <summary>
		/// Holds the DataSet from one Execute call and exposes its tables as typed row sequences.
		/// </summary>
		public sealed class PackageDeploymentSteps_GetPackageSteps_Output
		{
			private DataSet dataSet;

			internal PackageDeploymentSteps_GetPackageSteps_Output(DataSet dataSet)
			{
				this.dataSet = dataSet;
			}

			/// <summary>
			/// Each get calls AsStrongTyped again on the stored table rather than caching a result.
			/// </summary>
			public IEnumerable<Tables.PackageDeploymentSteps_Extended> PackageDeploymentSteps_Extended
			{
				get { return this.dataSet.Tables["PackageDeploymentSteps_Extended"].AsStrongTyped<Tables.PackageDeploymentSteps_Extended>(); }
			}

			/// <summary>
			/// The parameter rows come back as a separate table from the steps, and the caller has
			/// to match them to steps itself.
			/// </summary>
			public IEnumerable<Tables.PackageDeploymentStepParameters_Extended> PackageDeploymentStepParameters_Extended
			{
				get { return this.dataSet.Tables["PackageDeploymentStepParameters_Extended"].AsStrongTyped<Tables.PackageDeploymentStepParameters_Extended>(); }
			}
		}

	}

	/// <summary>
	/// Fetches a single package step by feed, package name and sequence, returning the same table
	/// pair as the all-steps query.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Privobex.DataProviderClassGenerator", "2.9.7.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class PackageDeploymentSteps_GetStep : WrappedStoredProcedure<ProGetDataFactory>
	{
		public PackageDeploymentSteps_GetStep (
			int? Feed_Id,
			string Package_Name,
			int? DeploymentStep_Sequence
		)
		{
			this.AddParam ("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id);
			this.AddParam ("@Package_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, Package_Name);
			this.AddParam ("@DeploymentStep_Sequence", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, DeploymentStep_Sequence);
		}

		public PackageDeploymentSteps_GetStep_Output Execute()
		{
			// The table names must stay identical to the strings used by
			// PackageDeploymentSteps_GetStep_Output below.
			return new PackageDeploymentSteps_GetStep_Output(this.ExecuteDataSet(new string[] { "PackageDeploymentSteps_Extended", "PackageDeploymentStepParameters_Extended" }));
		}

		public sealed class PackageDeploymentSteps_GetStep_Output
		{
			private DataSet dataSet;

			internal PackageDeploymentSteps_GetStep_Output(DataSet dataSet)
			{
				this.dataSet = dataSet;
			}

			public IEnumerable<Tables.PackageDeploymentSteps_Extended> PackageDeploymentSteps_Extended
			{
				get { return this.dataSet.Tables["PackageDeploymentSteps_Extended"].AsStrongTyped<Tables.PackageDeploymentSteps_Extended>(); }
			}

			public IEnumerable<Tables.PackageDeploymentStepParameters_Extended> PackageDeploymentStepParameters_Extended
			{
				get { return this.dataSet.Tables["PackageDeploymentStepParameters_Extended"].AsStrongTyped<Tables.PackageDeploymentStepParameters_Extended>(); }
			}
		}

	}

	/// <summary>
	/// The project variant of create-or-update swaps feed and package name for a project id and
	/// adds BeforeAfter_Code to the key.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Privobex.DataProviderClassGenerator", "2.9.7.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class ProjectDeploymentSteps_CreateOrUpdateStep : WrappedStoredProcedure<ProGetDataFactory>
	{
		public ProjectDeploymentSteps_CreateOrUpdateStep (
			int? Project_Id,
			int? DeploymentStep_Sequence,
			string BeforeAfter_Code,
			int? Script_Id,
			string Parameters_Xml
		)
		{
			this.AddParam ("@Project_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Project_Id);
			this.AddParam ("@DeploymentStep_Sequence", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.InputOutput, DeploymentStep_Sequence);
			// BeforeAfter_Code is a fixed-length ANSI parameter of size 1, so a single character
			// is the intended value.
			this.AddParam ("@BeforeAfter_Code", System.Data.DbType.AnsiStringFixedLength, 1, System.Data.ParameterDirection.Input, BeforeAfter_Code);
			this.AddParam ("@Script_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Script_Id);
			this.AddParam ("@Parameters_Xml", System.Data.DbType.Xml, 0, System.Data.ParameterDirection.Input, Parameters_Xml);
		}

		/// <summary>
		/// As with the package version, this returns the output value only once Execute has run.
		/// </summary>
		public int? DeploymentStep_Sequence
		{
			get { return this.GetParamVal<int?>("@DeploymentStep_Sequence"); }
		}

		/// <summary>
		/// The procedure is run before the InputOutput sequence parameter is read back and
		/// returned.
		/// </summary>
		public int? Execute()
		{
			base.ExecuteNonQuery();
			return this.DeploymentStep_Sequence;
		}

	}

	/// <summary>
	/// Deletes the project step matching project id, sequence and BeforeAfter_Code, all passed as
	/// input only.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Privobex.DataProviderClassGenerator", "2.9.7.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class ProjectDeploymentSteps_DeleteStep : WrappedStoredProcedure<ProGetDataFactory>
	{
		public ProjectDeploymentSteps_DeleteStep (
			int? Project_Id,
			int? DeploymentStep_Sequence,
			string BeforeAfter_Code
		)
		{
			this.AddParam ("@Project_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Project_Id);
			this.AddParam ("@DeploymentStep_Sequence", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, DeploymentStep_Sequence);
			this.AddParam ("@BeforeAfter_Code", System.Data.DbType.AnsiStringFixedLength, 1, System.Data.ParameterDirection.Input, BeforeAfter_Code);
		}

		public void Execute()
		{
			base.ExecuteNonQuery();
		}

	}

	/// <summary>
	/// Fetches one project step by the same three-part key used for delete.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Privobex.DataProviderClassGenerator", "2.9.7.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class ProjectDeploymentSteps_GetStep : WrappedStoredProcedure<ProGetDataFactory>
	{
		public ProjectDeploymentSteps_GetStep (
			int? Project_Id,
			int? DeploymentStep_Sequence,
			string BeforeAfter_Code
		)
		{
			this.AddParam ("@Project_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Project_Id);
			this.AddParam ("@DeploymentStep_Sequence", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, DeploymentStep_Sequence);
			this.AddParam ("@BeforeAfter_Code", System.Data.DbType.AnsiStringFixedLength, 1, System.Data.ParameterDirection.Input, BeforeAfter_Code);
		}

		public ProjectDeploymentSteps_GetStep_Output Execute()
		{
			// The names given here are the keys ProjectDeploymentSteps_GetStep_Output uses to look
			// the tables up.
			return new ProjectDeploymentSteps_GetStep_Output(this.ExecuteDataSet(new string[] { "ProjectDeploymentSteps_Extended", "ProjectDeploymentStepParameters_Extended" }));
		}

		public sealed class ProjectDeploymentSteps_GetStep_Output
		{
			private DataSet dataSet;

			/// <summary>
			/// Stores the DataSet as passed in, so each property reads from that same object.
			/// </summary>
			internal ProjectDeploymentSteps_GetStep_Output(DataSet dataSet)
			{
				this.dataSet = dataSet;
			}

			public IEnumerable<Tables.ProjectDeploymentSteps_Extended> ProjectDeploymentSteps_Extended
			{
				get { return this.dataSet.Tables["ProjectDeploymentSteps_Extended"].AsStrongTyped<Tables.ProjectDeploymentSteps_Extended>(); }
			}

			public IEnumerable<Tables.ProjectDeploymentStepParameters_Extended> ProjectDeploymentStepParameters_Extended
			{
				get { return this.dataSet.Tables["ProjectDeploymentStepParameters_Extended"].AsStrongTyped<Tables.ProjectDeploymentStepParameters_Extended>(); }
			}
		}

	}

	/// <summary>
	/// Lists every step of a project with only the project id as a filter, so both the before and
	/// after codes can appear in the result.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Privobex.DataProviderClassGenerator", "2.9.7.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class ProjectDeploymentSteps_GetSteps : WrappedStoredProcedure<ProGetDataFactory>
	{
		public ProjectDeploymentSteps_GetSteps (
			int? Project_Id
		)
		{
			this.AddParam ("@Project_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Project_Id);
		}

		public ProjectDeploymentSteps_GetSteps_Output Execute()
		{
			// Uses the same table names as ProjectDeploymentSteps_GetStep, so both outputs expose
			// the same row types.
			return new ProjectDeploymentSteps_GetSteps_Output(this.ExecuteDataSet(new string[] { "ProjectDeploymentSteps_Extended", "ProjectDeploymentStepParameters_Extended" }));
		}

		public sealed class ProjectDeploymentSteps_GetSteps_Output
		{
			private DataSet dataSet;

			internal ProjectDeploymentSteps_GetSteps_Output(DataSet dataSet)
			{
				this.dataSet = dataSet;
			}

			public IEnumerable<Tables.ProjectDeploymentSteps_Extended> ProjectDeploymentSteps_Extended
			{
				get { return this.dataSet.Tables["ProjectDeploymentSteps_Extended"].AsStrongTyped<Tables.ProjectDeploymentSteps_Extended>(); }
			}

			/// <summary>
			/// The step parameter rows are returned apart from the steps they belong to.
			/// </summary>
			public IEnumerable<Tables.ProjectDeploymentStepParameters_Extended> ProjectDeploymentStepParameters_Extended
			{
				get { return this.dataSet.Tables["ProjectDeploymentStepParameters_Extended"].AsStrongTyped<Tables.ProjectDeploymentStepParameters_Extended>(); }
			}
		}

	}
}
#pragma warning restore 1591
