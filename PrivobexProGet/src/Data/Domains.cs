/*
 * Declares fixed code sets as DataDomain subclasses whose public static string fields are the
 * stored codes, some with a Description attribute. Each class is abstract and has a private
 * constructor, so it serves only as a holder of its static members.
 */
using System.ComponentModel;
using Privobex.Data;

namespace Privobex.ProGet.Data
{
	namespace Domains
	{
        #region Common

        public abstract class YN : DataDomain<YN>
        {
            private YN()
            {
            }

            public static readonly string
                Yes = YNIndicator.Yes,
                No =  YNIndicator.No;
        }

		#endregion

		#region Feeds

		public abstract class FeedAdapterTypes:DataDomain<FeedAdapterTypes>
		{
			private FeedAdapterTypes()
			{
			}

			public static readonly string
				Download = "Download",
				OData = "OData",
				Push = "Push";
		}

		public abstract class FeedTypes : DataDomain<FeedTypes>
		{
			private FeedTypes()
			{
			}

			/// <summary>
			/// Maps the alternate spellings "Npm" and "Vsix" to the Npm and Vsix codes before the
			/// base lookup, so GetName("Vsix") looks up "VSIX".
			/// </summary>
			public static string GetName(string code)
			{
				if (code == "Npm")
					code = Npm;
				else if (code == "Vsix")
					code = Vsix;

				return DataDomain<FeedTypes>.GetName(code);
			}

			[Description("NuGet")]
			public static readonly string NuGet = "NuGet";
			public static readonly string
				Chocolatey = "Chocolatey",
				Deployment = "Deployment";
			[Description("npm")]
			public static readonly string Npm = "npm";
			public static readonly string
				Bower = "Bower",
				Maven = "Maven";
			/// <summary>
			/// The stored code is "ProGet" while its Description reads "Universal", so for this
			/// member the code and the description differ.
			/// </summary>
			[Description("Universal")]
			public static readonly string ProGet = "ProGet";
			[Description("PowerShell")]
			public static readonly string PowerShell = "PowerShell";
			public static readonly string
				Docker = "Docker",
				RubyGems = "RubyGems";
			[Description("VSIX")]
			public static readonly string Vsix = "VSIX";
			public static readonly string Asset = "Asset";
		}

		#endregion

		#region Connectors

		public abstract class ConnectorStatusCodes : DataDomain<ConnectorStatusCodes>
		{
			private ConnectorStatusCodes()
			{
			}

			/// <summary>
			/// Error is "E" here and also in AssessmentSeverityCodes, so a code is only unique
			/// within its own domain.
			/// </summary>
			public static readonly string
				Unknown = "U",
				Healthy = "H",
				Error = "E";
		}

		public abstract class AssessmentSeverityCodes : DataDomain<AssessmentSeverityCodes>
		{
			private AssessmentSeverityCodes()
			{
			}

			public static readonly string
				NotApplicable = "N",
				Warning = "W",
				Error = "E",
				Custom = "C";
		}

		#endregion

	}	
}
