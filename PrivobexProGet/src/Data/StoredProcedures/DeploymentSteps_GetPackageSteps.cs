/*
 * Runs a stored procedure for one feed id and package name, then wraps the returned DataSet so its
 * two named result tables can be read as typed sequences.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;

namespace Privobex.ProGet.Data.StoredProcedures 
{
	// DeploymentSteps_GetPackageSteps
	public class DeploymentSteps_GetPackageSteps : WrappedStoredProcedure<ProGetDataFactory>
	{
		/// <summary>
		/// Feed_Id is nullable and is boxed into the parameter as given.
		/// </summary>
		public DeploymentSteps_GetPackageSteps(System.Nullable<int>  Feed_Id, string Package_Name)
		{

			AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, (object)Feed_Id);
			AddParam("@Package_Name", DbType.String, 50, ParameterDirection.Input, (object)Package_Name);
		}

		public DeploymentSteps_GetPackageSteps_Output Execute()
		{
			// These table names are the keys the output properties look up, so they must match.
			return new DeploymentSteps_GetPackageSteps_Output(this.ExecuteDataSet(new string[] { "DeploymentSteps_Extended", "DeploymentStepParameters_Extended" }));
		}
		public sealed class DeploymentSteps_GetPackageSteps_Output
		{
			private DataSet dataSet;
			internal DeploymentSteps_GetPackageSteps_Output(DataSet dataSet)
			{
				this.dataSet = dataSet;
			}

			public IEnumerable<Tables.DeploymentSteps_Extended> DeploymentSteps_Extended
			{
				get
				{
					// Each read looks the table up again by name; the output object caches
					// nothing.
					return dataSet.Tables["DeploymentSteps_Extended"].AsStrongTyped<Tables.DeploymentSteps_Extended>();
				}
			}
			public IEnumerable<Tables.DeploymentStepParameters_Extended> DeploymentStepParameters_Extended
			{
				get
				{
					return dataSet.Tables["DeploymentStepParameters_Extended"].AsStrongTyped<Tables.DeploymentStepParameters_Extended>();
				}
			}
		}
	}
}
