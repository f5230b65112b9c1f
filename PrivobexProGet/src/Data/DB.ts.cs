/*
 * Exposes database operations for ProGet feeds, RubyGems, scheduled tasks, security, users, VSIX
 * packages and vulnerabilities as static one-line wrappers. Each static method builds a new
 * Context(false), passes its arguments through in declared order, and returns the context's
 * result. Sequence results are copied into lists with ToList, while single results and outputs are
 * returned as they come. No state is kept between calls, so callers may use any method in any
 * order. The nested Context part adds retired feed-creation methods that refuse updates, create
 * the feed through CreateFeedWithProperties, and wrap the same result in a completed task for
 * their async forms.
 */
using System;
using Privobex.Data;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        /// <summary>
        /// Feed_Id, Group_Name and Package_Name are required, and Version_Text defaults to null. A
        /// call with three arguments therefore passes null as the fourth, and the context method
        /// decides what a null version means for the result.
        /// </summary>
        public static IList<Tables.ProGetPackageVersions_Extended> ProGetPackages_GetPackageVersions(
            int? Feed_Id,
            string Group_Name,
            string Package_Name,
            string Version_Text = null
        )
        {
            // A fresh Context is built on every call, so nothing is shared across calls. ToList
            // runs the whole enumeration before returning, which gives the caller an IList it can
            // count and index more than once.
            return new Context(false).ProGetPackages_GetPackageVersions(Feed_Id, Group_Name, Package_Name, Version_Text).ToList();
        }

        /// <summary>
        /// Feed_Id and Max_Count are both nullable and reach the context unchanged. Any limiting of
        /// the row count happens in the context method, not here.
        /// </summary>
        public static IList<Tables.ProGetPackages> ProGetPackages_GetPopularPackages(
            int? Feed_Id,
            int? Max_Count
        )
        {
            return new Context(false).ProGetPackages_GetPopularPackages(Feed_Id, Max_Count).ToList();
        }

        /// <summary>
        /// The method has no return value, so any value the context call produces is discarded. All
        /// four identifying strings are required, with none defaulted.
        /// </summary>
        public static void ProGetPackages_IncrementDownloadCount(
            int? Feed_Id,
            string Group_Name,
            string Package_Name,
            string Version_Text
        )
        {
            new Context(false).ProGetPackages_IncrementDownloadCount(Feed_Id, Group_Name, Package_Name, Version_Text);
        }

        /// <summary>
        /// The search term goes through untouched, so any trimming or wildcard handling belongs to
        /// the context method.
        /// </summary>
        public static IList<Tables.ProGetPackages> ProGetPackages_SearchPackages(
            int? Feed_Id,
            string Search_Term
        )
        {
            return new Context(false).ProGetPackages_SearchPackages(Feed_Id, Search_Term).ToList();
        }

        /// <summary>
        /// Only the first four parameters are required, and the other eight default to null. Named
        /// arguments let callers set only the fields they have, for example Gem_Size and
        /// Published_Date alone.
        /// </summary>
        public static void RubyGems_CreateOrUpdateGem(
            int? Feed_Id,
            string Gem_Name,
            string Version_Text,
            string Platform_Text,
            byte[] Metadata_Bytes = null,
            long? Gem_Size = null,
            string Summary_Text = null,
            DateTime? Published_Date = null,
            YNIndicator? Cached_Indicator = null,
            string LatestVersion_Text = null,
            byte[] GemHash_Bytes = null,
            YNIndicator? Active_Indicator = null
        )
        {
            // The arguments are positional and must match the context method's order exactly.
            // Swapping two values of the same type still compiles, for example Version_Text with
            // Platform_Text, or Metadata_Bytes with GemHash_Bytes, so check the order when editing
            // either signature.
            new Context(false).RubyGems_CreateOrUpdateGem(Feed_Id, Gem_Name, Version_Text, Platform_Text, Metadata_Bytes, Gem_Size, Summary_Text, Published_Date, Cached_Indicator, LatestVersion_Text, GemHash_Bytes, Active_Indicator);
        }

        /// <summary>
        /// LatestVersion_Text is required here, unlike in RubyGems_CreateOrUpdateGem, where it is
        /// optional.
        /// </summary>
        public static void RubyGems_DeleteGem(
            int? Feed_Id,
            string Gem_Name,
            string Version_Text,
            string Platform_Text,
            string LatestVersion_Text
        )
        {
            new Context(false).RubyGems_DeleteGem(Feed_Id, Gem_Name, Version_Text, Platform_Text, LatestVersion_Text);
        }

        /// <summary>
        /// This returns the context's Outputs object as is, with no ToList, because it is a single
        /// result rather than a sequence.
        /// </summary>
        public static Outputs.RubyGems_GetGem RubyGems_GetGem(
            int? Feed_Id,
            string Gem_Name
        )
        {
            return new Context(false).RubyGems_GetGem(Feed_Id, Gem_Name);
        }

        /// <summary>
        /// Version_Text is optional, so two arguments forward a null version to the context.
        /// </summary>
        public static IList<Tables.RubyGemVersions_Extended> RubyGems_GetGemVersions(
            int? Feed_Id,
            string Gem_Name,
            string Version_Text = null
        )
        {
            return new Context(false).RubyGems_GetGemVersions(Feed_Id, Gem_Name, Version_Text).ToList();
        }

        /// <summary>
        /// Only the feed is taken, and the context's rows are copied into a list before returning.
        /// </summary>
        public static IList<Tables.RubyGems_Extended> RubyGems_GetLatestGemVersions(
            int? Feed_Id
        )
        {
            return new Context(false).RubyGems_GetLatestGemVersions(Feed_Id).ToList();
        }

        /// <summary>
        /// The same shape as ProGetPackages_GetPopularPackages, with a nullable count passed
        /// through unchecked.
        /// </summary>
        public static IList<Tables.RubyGems_Extended> RubyGems_GetPopularGems(
            int? Feed_Id,
            int? Max_Count
        )
        {
            return new Context(false).RubyGems_GetPopularGems(Feed_Id, Max_Count).ToList();
        }

        public static void RubyGems_IncrementDownloadCount(
            int? Feed_Id,
            string Gem_Name,
            string Version_Text,
            string Platform_Text
        )
        {
            new Context(false).RubyGems_IncrementDownloadCount(Feed_Id, Gem_Name, Version_Text, Platform_Text);
        }

        /// <summary>
        /// Unlike the ProGet package search, this takes a Max_Count, which goes through after the
        /// search text.
        /// </summary>
        public static IList<Tables.RubyGems_Extended> RubyGems_SearchGems(
            int? Feed_Id,
            string SearchTerm_Text,
            int? Max_Count
        )
        {
            return new Context(false).RubyGems_SearchGems(Feed_Id, SearchTerm_Text, Max_Count).ToList();
        }

        /// <summary>
        /// Every URL parameter and Overwrite_Indicator defaults to null. Callers can therefore pass
        /// just the feed, the gem and the URLs they know, and nulls reach the context for the rest.
        /// </summary>
        public static void RubyGems_UpdateExtendedData(
            int? Feed_Id,
            string Gem_Name,
            string Project_Url = null,
            string Homepage_Url = null,
            string Wiki_Url = null,
            string Documentation_Url = null,
            string MailingList_Url = null,
            string SourceCode_Url = null,
            string BugTracker_Url = null,
            YNIndicator? Overwrite_Indicator = null
        )
        {
            // There are ten positional arguments, seven of them URL strings in a row. A reordering
            // mistake between them compiles silently, so keep this line aligned with the signature
            // above.
            new Context(false).RubyGems_UpdateExtendedData(Feed_Id, Gem_Name, Project_Url, Homepage_Url, Wiki_Url, Documentation_Url, MailingList_Url, SourceCode_Url, BugTracker_Url, Overwrite_Indicator);
        }

        /// <summary>
        /// The schedule values are required but nullable. Feed_Id, Connector_Id and
        /// ScheduledTask_Id come last as optional values, so a call that gives only the schedule
        /// passes three nulls.
        /// </summary>
        public static void ScheduledTasks_CreateScheduledTask(
            string ScheduledTaskType_Code,
            int? Frequency_Hours,
            int? StartTimeOfDay_Minutes,
            int? EndTimeOfDay_Minutes,
            YNIndicator? Active_Indicator,
            int? Feed_Id = null,
            int? Connector_Id = null,
            int? ScheduledTask_Id = null
        )
        {
            new Context(false).ScheduledTasks_CreateScheduledTask(ScheduledTaskType_Code, Frequency_Hours, StartTimeOfDay_Minutes, EndTimeOfDay_Minutes, Active_Indicator, Feed_Id, Connector_Id, ScheduledTask_Id);
        }

        /// <summary>
        /// Max_Results defaults to null and is forwarded unchanged, so a limit applies only if the
        /// context method applies one.
        /// </summary>
        public static IList<Tables.Executions> ScheduledTasks_GetExecutions(
            int? ScheduledTask_Id,
            int? Max_Results = null
        )
        {
            return new Context(false).ScheduledTasks_GetExecutions(ScheduledTask_Id, Max_Results).ToList();
        }

        /// <summary>
        /// Feed_Id is optional, so a call with no arguments passes null as the feed.
        /// </summary>
        public static IList<Tables.ScheduledTasks_Extended> ScheduledTasks_GetScheduledTasks(
            int? Feed_Id = null
        )
        {
            return new Context(false).ScheduledTasks_GetScheduledTasks(Feed_Id).ToList();
        }

        /// <summary>
        /// The nullable int from the context is returned directly. Execution_Id defaults to null
        /// and is forwarded as the third argument.
        /// </summary>
        public static int? ScheduledTasks_StartExecution(
            int? ScheduledTask_Id,
            string InitiatedBy_User,
            int? Execution_Id = null
        )
        {
            return new Context(false).ScheduledTasks_StartExecution(ScheduledTask_Id, InitiatedBy_User, Execution_Id);
        }

        /// <summary>
        /// RunImmediately_Indicator is part of the update only; the create method has no such
        /// parameter.
        /// </summary>
        public static void ScheduledTasks_UpdateScheduledTask(
            int? ScheduledTask_Id,
            int? Frequency_Hours,
            int? StartTimeOfDay_Minutes,
            int? EndTimeOfDay_Minutes,
            YNIndicator? Active_Indicator,
            YNIndicator? RunImmediately_Indicator
        )
        {
            new Context(false).ScheduledTasks_UpdateScheduledTask(ScheduledTask_Id, Frequency_Hours, StartTimeOfDay_Minutes, EndTimeOfDay_Minutes, Active_Indicator, RunImmediately_Indicator);
        }

        /// <summary>
        /// Privilege_Id comes first and is nullable. The int? result of the context call is handed
        /// back as is.
        /// </summary>
        public static int? Security_AddPrivilege(
            int? Privilege_Id,
            int? UserDirectory_Id,
            string Principal_Name,
            string PrincipalType_Code,
            int? Role_Id,
            int? Feed_Id,
            string PrivilegeType_Code
        )
        {
            return new Context(false).Security_AddPrivilege(Privilege_Id, UserDirectory_Id, Principal_Name, PrincipalType_Code, Role_Id, Feed_Id, PrivilegeType_Code);
        }

        /// <summary>
        /// Tasks_Csv is a single string passed through unsplit, so any parsing of the list is done
        /// by the context method.
        /// </summary>
        public static int? Security_CreateOrUpdateRole(
            int? Role_Id,
            string Role_Name,
            string Role_Description,
            string Tasks_Csv
        )
        {
            return new Context(false).Security_CreateOrUpdateRole(Role_Id, Role_Name, Role_Description, Tasks_Csv);
        }

        /// <summary>
        /// This is a void wrapper that hands only the role id to a new context.
        /// </summary>
        public static void Security_DeleteRole(
            int? Role_Id
        )
        {
            new Context(false).Security_DeleteRole(Role_Id);
        }

        /// <summary>
        /// PrincipalType_Code is optional and defaults to null, so a one-argument call passes a
        /// null type code.
        /// </summary>
        public static IList<Tables.Privileges_Extended> Security_GetPrivileges(
            int? UserDirectory_Id,
            string PrincipalType_Code = null
        )
        {
            return new Context(false).Security_GetPrivileges(UserDirectory_Id, PrincipalType_Code).ToList();
        }

        public static Outputs.Security_GetRole Security_GetRole(
            int? Role_Id
        )
        {
            return new Context(false).Security_GetRole(Role_Id);
        }

        /// <summary>
        /// Both role outputs and user outputs return a single object rather than a list, so these
        /// take no ToList.
        /// </summary>
        public static Outputs.Security_GetRoles Security_GetRoles()
        {
            return new Context(false).Security_GetRoles();
        }

        public static IList<Tables.Tasks> Security_GetTasks()
        {
            return new Context(false).Security_GetTasks().ToList();
        }

        /// <summary>
        /// GroupNames_Csv is forwarded as one string alongside the user name and directory.
        /// </summary>
        public static IList<Tables.Privileges_Extended> Security_GetUserPrivileges(
            int? UserDirectory_Id,
            string User_Name,
            string GroupNames_Csv
        )
        {
            return new Context(false).Security_GetUserPrivileges(UserDirectory_Id, User_Name, GroupNames_Csv).ToList();
        }

        public static void Security_RemovePrivilege(
            int? Privilege_Id
        )
        {
            new Context(false).Security_RemovePrivilege(Privilege_Id);
        }

        /// <summary>
        /// UserDirectory_Id comes last and defaults to null, so a two-argument call passes null as
        /// the id. The nullable id from the context is returned directly.
        /// </summary>
        public static int? UserDirectories_CreateOrUpdateDirectory(
            string UserDirectory_Name,
            string UserDirectory_Configuration,
            int? UserDirectory_Id = null
        )
        {
            return new Context(false).UserDirectories_CreateOrUpdateDirectory(UserDirectory_Name, UserDirectory_Configuration, UserDirectory_Id);
        }

        public static void UserDirectories_DeleteDirectory(
            int? UserDirectory_Id
        )
        {
            new Context(false).UserDirectories_DeleteDirectory(UserDirectory_Id);
        }

        public static IList<Tables.UserDirectories> UserDirectories_GetDirectories()
        {
            return new Context(false).UserDirectories_GetDirectories().ToList();
        }

        public static void Users_CreateGroup(
            string Group_Name
        )
        {
            new Context(false).Users_CreateGroup(Group_Name);
        }

        /// <summary>
        /// Groups_Xml is passed as a raw string, with no XML building or checking in this method.
        /// </summary>
        public static void Users_CreateOrUpdateUser(
            string User_Name,
            string Display_Name,
            string Email_Address,
            string Groups_Xml
        )
        {
            new Context(false).Users_CreateOrUpdateUser(User_Name, Display_Name, Email_Address, Groups_Xml);
        }

        public static void Users_DeleteGroup(
            string Group_Name
        )
        {
            new Context(false).Users_DeleteGroup(Group_Name);
        }

        public static void Users_DeleteUser(
            string User_Name
        )
        {
            new Context(false).Users_DeleteUser(User_Name);
        }

        public static IList<Tables.Groups> Users_GetGroups()
        {
            return new Context(false).Users_GetGroups().ToList();
        }

        public static Outputs.Users_GetUser Users_GetUser(
            string User_Name
        )
        {
            return new Context(false).Users_GetUser(User_Name);
        }

        public static Outputs.Users_GetUsers Users_GetUsers()
        {
            return new Context(false).Users_GetUsers();
        }

        public static IList<Tables.Users> Users_GetUsersInGroup(
            string Group_Name
        )
        {
            return new Context(false).Users_GetUsersInGroup(Group_Name).ToList();
        }

        /// <summary>
        /// No hashing or salting is done here. Both byte arrays reach the context as the same
        /// references the caller passed.
        /// </summary>
        public static void Users_SetPassword(
            string User_Name,
            byte[] Password_Bytes,
            byte[] Salt_Bytes
        )
        {
            new Context(false).Users_SetPassword(User_Name, Password_Bytes, Salt_Bytes);
        }

        /// <summary>
        /// The result is the context's YNIndicator? unchanged. Validated_Indicator is optional and
        /// defaults to null.
        /// </summary>
        public static YNIndicator? Users_ValidateLogin(
            string User_Name,
            string Password_Text,
            YNIndicator? Validated_Indicator = null
        )
        {
            return new Context(false).Users_ValidateLogin(User_Name, Password_Text, Validated_Indicator);
        }

        /// <summary>
        /// Every one of the seventeen parameters is required, with no defaults. The package version
        /// arrives as four separate nullable numbers, from major to revision.
        /// </summary>
        public static void VsixPackages_CreateOrUpdatePackage(
            int? Feed_Id,
            string Package_Id,
            int? Major_Number,
            int? Minor_Number,
            int? Build_Number,
            int? Revision_Number,
            string Tags_Csv,
            string DisplayName_Text,
            string Icon_Path,
            string PreviewImage_Path,
            string Author_Text,
            string Description_Text,
            byte[] Manifest_Bytes,
            DateTime? Published_Date,
            YNIndicator? Cached_Indicator,
            byte[] PackageHash_Bytes,
            long? Package_Size
        )
        {
            // This is the longest positional call in the class. The four version numbers must stay
            // in major, minor, build, revision order, and the two byte arrays, Manifest_Bytes and
            // PackageHash_Bytes, must not be swapped, since either mistake compiles.
            new Context(false).VsixPackages_CreateOrUpdatePackage(Feed_Id, Package_Id, Major_Number, Minor_Number, Build_Number, Revision_Number, Tags_Csv, DisplayName_Text, Icon_Path, PreviewImage_Path, Author_Text, Description_Text, Manifest_Bytes, Published_Date, Cached_Indicator, PackageHash_Bytes, Package_Size);
        }

        /// <summary>
        /// Deletion is keyed by feed, package id and all four version parts, each required.
        /// </summary>
        public static void VsixPackages_DeletePackage(
            int? Feed_Id,
            string Package_Id,
            int? Major_Number,
            int? Minor_Number,
            int? Build_Number,
            int? Revision_Number
        )
        {
            new Context(false).VsixPackages_DeletePackage(Feed_Id, Package_Id, Major_Number, Minor_Number, Build_Number, Revision_Number);
        }

        public static IList<Tables.VsixPackages_Latest> VsixPackages_GetLatest(
            int? Feed_Id
        )
        {
            return new Context(false).VsixPackages_GetLatest(Feed_Id).ToList();
        }

        /// <summary>
        /// Everything after Feed_Id defaults to null. A call with just a feed passes five nulls,
        /// and the context method decides how nulls narrow the result.
        /// </summary>
        public static IList<Tables.VsixPackages> VsixPackages_GetPackages(
            int? Feed_Id,
            string Package_Id = null,
            int? Major_Number = null,
            int? Minor_Number = null,
            int? Build_Number = null,
            int? Revision_Number = null
        )
        {
            return new Context(false).VsixPackages_GetPackages(Feed_Id, Package_Id, Major_Number, Minor_Number, Build_Number, Revision_Number).ToList();
        }

        /// <summary>
        /// This returns the same row type as VsixPackages_GetLatest rather than VsixPackages.
        /// </summary>
        public static IList<Tables.VsixPackages_Latest> VsixPackages_SearchPackages(
            int? Feed_Id,
            string Search_Term
        )
        {
            return new Context(false).VsixPackages_SearchPackages(Feed_Id, Search_Term).ToList();
        }

        /// <summary>
        /// This is void and sends all four values in order. Assessment_Date is nullable and
        /// forwarded unchanged.
        /// </summary>
        public static void Vulnerabilities_CreateAssessment(
            int? Vulnerability_Id,
            int? AssessmentType_Id,
            DateTime? Assessment_Date,
            string AssessedBy_User_Name
        )
        {
            new Context(false).Vulnerabilities_CreateAssessment(Vulnerability_Id, AssessmentType_Id, Assessment_Date, AssessedBy_User_Name);
        }

        /// <summary>
        /// VulnerabilityComment_Id comes last and is optional. The nullable id produced by the
        /// context is returned.
        /// </summary>
        public static int? Vulnerabilities_CreateOrUpdateComment(
            int? Vulnerability_Id,
            string Comment_Text,
            string CommentedBy_User_Name,
            DateTime? CommentedOn_Date,
            int? VulnerabilityComment_Id = null
        )
        {
            return new Context(false).Vulnerabilities_CreateOrUpdateComment(Vulnerability_Id, Comment_Text, CommentedBy_User_Name, CommentedOn_Date, VulnerabilityComment_Id);
        }

        /// <summary>
        /// Vulnerability_Id is the only optional value and defaults to null. Package_Versions is a
        /// single string forwarded as is.
        /// </summary>
        public static int? Vulnerabilities_CreateOrUpdateVulnerability(
            string FeedType_Name,
            string External_Id,
            string Package_Name,
            string Package_Versions,
            string Title_Text,
            string Description_Text,
            int? VulnerabilitySource_Id,
            int? Vulnerability_Id = null
        )
        {
            return new Context(false).Vulnerabilities_CreateOrUpdateVulnerability(FeedType_Name, External_Id, Package_Name, Package_Versions, Title_Text, Description_Text, VulnerabilitySource_Id, Vulnerability_Id);
        }

        public static void Vulnerabilities_DeleteComment(
            int? VulnerabilityComment_Id
        )
        {
            new Context(false).Vulnerabilities_DeleteComment(VulnerabilityComment_Id);
        }

        public static void Vulnerabilities_DeleteVulnerability(
            int? Vulnerability_Id
        )
        {
            new Context(false).Vulnerabilities_DeleteVulnerability(Vulnerability_Id);
        }

        /// <summary>
        /// All three filters are optional, so a call with no arguments passes three nulls.
        /// </summary>
        public static IList<Tables.Vulnerabilities_Extended> Vulnerabilities_GetVulnerabilities(
            string FeedType_Name = null,
            string Package_Name = null,
            int? Max_Count = null
        )
        {
            return new Context(false).Vulnerabilities_GetVulnerabilities(FeedType_Name, Package_Name, Max_Count).ToList();
        }

        public static IList<Tables.Vulnerabilities_Extended> Vulnerabilities_GetVulnerabilitiesForPackage(
            int? Feed_Id,
            string Package_Name
        )
        {
            return new Context(false).Vulnerabilities_GetVulnerabilitiesForPackage(Feed_Id, Package_Name).ToList();
        }

        public static Outputs.Vulnerabilities_GetVulnerability Vulnerabilities_GetVulnerability(
            int? Vulnerability_Id
        )
        {
            return new Context(false).Vulnerabilities_GetVulnerability(Vulnerability_Id);
        }

        /// <summary>
        /// This takes the same values as Vulnerabilities_CreateOrUpdateVulnerability minus the id,
        /// returns nothing, and forwards all seven in the same order.
        /// </summary>
        public static void Vulnerabilities_UpdateExternalVulnerability(
            string FeedType_Name,
            string External_Id,
            string Package_Name,
            string Package_Versions,
            string Title_Text,
            string Description_Text,
            int? VulnerabilitySource_Id
        )
        {
            new Context(false).Vulnerabilities_UpdateExternalVulnerability(FeedType_Name, External_Id, Package_Name, Package_Versions, Title_Text, Description_Text, VulnerabilitySource_Id);
        }

        /// <summary>
        /// Configuration_Xml is passed as a raw string. The optional id comes last and defaults to
        /// null.
        /// </summary>
        public static int? VulnerabilitySources_CreateOrUpdateVulnerabilitySource(
            string VulnerabilitySource_Name,
            string Configuration_Xml,
            int? VulnerabilitySource_Id = null
        )
        {
            return new Context(false).VulnerabilitySources_CreateOrUpdateVulnerabilitySource(VulnerabilitySource_Name, Configuration_Xml, VulnerabilitySource_Id);
        }

        public static void VulnerabilitySources_DeleteVulnerabilitySource(
            int? VulnerabilitySource_Id
        )
        {
            new Context(false).VulnerabilitySources_DeleteVulnerabilitySource(VulnerabilitySource_Id);
        }

        /// <summary>
        /// The sole argument is the source id, and the combined package rows are copied into a
        /// list.
        /// </summary>
        public static IList<Tables.PackagesSlim_Combined> VulnerabilitySources_GetAllPackages(
            int? VulnerabilitySource_Id
        )
        {
            return new Context(false).VulnerabilitySources_GetAllPackages(VulnerabilitySource_Id).ToList();
        }

        public static IList<Tables.VulnerabilitySources> VulnerabilitySources_GetVulnerabilitySources()
        {
            return new Context(false).VulnerabilitySources_GetVulnerabilitySources().ToList();
        }

        public sealed partial class Context : ProGetDatabaseContext
        {
            /// <summary>
            /// Because the Obsolete attribute's error flag is true, any call to this from source
            /// fails to compile. Inside the obsolete async wrapper the call still compiles, since
            /// C# does not report obsolete use within an obsolete member. The method can only
            /// create feeds.
            /// </summary>
            [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeed instead.", true)]
            public int? Feeds_CreateOrUpdateBowerFeed(
                int? Feed_Id,
                string Feed_Name,
                string Feed_Description,
                YNIndicator? Active_Indicator,
                YNIndicator? Cache_Connectors_Indicator
            )
            {
                // Any non-null Feed_Id throws before the database is touched. For example, passing
                // 5 raises ArgumentException, while passing null goes on to create the feed.
                if (Feed_Id != null) throw new ArgumentException("Use the Feeds_SetFeedProperty method to update feeds.");
                // The feed type is fixed to Bower. The two trailing nulls fill the drop-path and
                // store-configuration slots, which this method does not take.
                return this.CreateFeedWithProperties(Feed_Name, Domains.FeedTypes.Bower, Feed_Description, Active_Indicator, Cache_Connectors_Indicator, null, null);
            }

            [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeedAsync instead.", true)]
            public Task<int?> Feeds_CreateOrUpdateBowerFeedAsync(
                int? Feed_Id,
                string Feed_Name,
                string Feed_Description,
                YNIndicator? Active_Indicator,
                YNIndicator? Cache_Connectors_Indicator
            )
            {
                // Task.FromResult runs the synchronous method first and wraps its result in an
                // already completed task. An ArgumentException from the Feed_Id guard is therefore
                // thrown during this call itself, not stored in the returned task.
                return Task.FromResult(this.Feeds_CreateOrUpdateBowerFeed(Feed_Id, Feed_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator));
            }

            [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeed instead.", true)]
            public int? Feeds_CreateOrUpdateDockerFeed(
                int? Feed_Id,
                string Feed_Name,
                string Feed_Description,
                YNIndicator? Active_Indicator
            )
            {
                // This applies the same update refusal as the Bower method. Only a null Feed_Id
                // lets creation proceed.
                if (Feed_Id != null) throw new ArgumentException("Use the Feeds_SetFeedProperty method to update feeds.");
                // Docker takes no cache flag, so null fills that slot along with the drop path and
                // store configuration.
                return this.CreateFeedWithProperties(Feed_Name, Domains.FeedTypes.Docker, Feed_Description, Active_Indicator, null, null, null);
            }

            [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeedAsync instead.", true)]
            public Task<int?> Feeds_CreateOrUpdateDockerFeedAsync(
                int? Feed_Id,
                string Feed_Name,
                string Feed_Description,
                YNIndicator? Active_Indicator
            )
            {
                // The synchronous Docker method runs before the task is made, and any exception
                // reaches the caller directly.
                return Task.FromResult(this.Feeds_CreateOrUpdateDockerFeed(Feed_Id, Feed_Name, Feed_Description, Active_Indicator));
            }

            [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeed instead.", true)]
            public int? Feeds_CreateOrUpdateMavenFeed(
                int? Feed_Id,
                string Feed_Name,
                string Feed_Description,
                YNIndicator? Active_Indicator,
                YNIndicator? Cache_Connectors_Indicator
            )
            {
                if (Feed_Id != null) throw new ArgumentException("Use the Feeds_SetFeedProperty method to update feeds.");
                // This matches the Bower call except that the feed type is Maven.
                return this.CreateFeedWithProperties(Feed_Name, Domains.FeedTypes.Maven, Feed_Description, Active_Indicator, Cache_Connectors_Indicator, null, null);
            }

            [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeedAsync instead.", true)]
            public Task<int?> Feeds_CreateOrUpdateMavenFeedAsync(
                int? Feed_Id,
                string Feed_Name,
                string Feed_Description,
                YNIndicator? Active_Indicator,
                YNIndicator? Cache_Connectors_Indicator
            )
            {
                // This returns a completed task holding the Maven feed id.
                return Task.FromResult(this.Feeds_CreateOrUpdateMavenFeed(Feed_Id, Feed_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator));
            }

            [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeed instead.", true)]
            public int? Feeds_CreateOrUpdateNpmFeed(
                int? Feed_Id,
                string Feed_Name,
                string Feed_Description,
                YNIndicator? Active_Indicator,
                YNIndicator? Cache_Connectors_Indicator,
                string DropPath_Text
            )
            {
                if (Feed_Id != null) throw new ArgumentException("Use the Feeds_SetFeedProperty method to update feeds.");
                // The npm form is the first here to forward DropPath_Text; only the
                // store-configuration slot stays null.
                return this.CreateFeedWithProperties(Feed_Name, Domains.FeedTypes.Npm, Feed_Description, Active_Indicator, Cache_Connectors_Indicator, DropPath_Text, null);
            }

            [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeedAsync instead.", true)]
            public Task<int?> Feeds_CreateOrUpdateNpmFeedAsync(
                int? Feed_Id,
                string Feed_Name,
                string Feed_Description,
                YNIndicator? Active_Indicator,
                YNIndicator? Cache_Connectors_Indicator,
                string DropPath_Text
            )
            {
                // DropPath_Text is passed through to the synchronous npm method with the other
                // five values.
                return Task.FromResult(this.Feeds_CreateOrUpdateNpmFeed(Feed_Id, Feed_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator, DropPath_Text));
            }

            [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeed instead.", true)]
            public int? Feeds_CreateOrUpdateNuGetFeed(
                int? Feed_Id,
                string Feed_Name,
                string Feed_Description,
                YNIndicator? Active_Indicator,
                YNIndicator? Cache_Connectors_Indicator,
                string FeedPathOverride_Text,
                string APIKey_Text,
                YNIndicator? SymbolServerEnabled_Indicator,
                string PackageStoreConfiguration_Xml,
                string FeedType_Name,
                YNIndicator? StripSymbolFiles_Indicator,
                string DropPath_Text
            )
            {
                // This has the same guard as the other feed methods. Only creation is supported,
                // whatever the remaining NuGet values are.
                if (Feed_Id != null) throw new ArgumentException("Use the Feeds_SetFeedProperty method to update feeds.");
                // Unlike the other methods, the feed type here comes from the caller's
                // FeedType_Name instead of a fixed Domains.FeedTypes value. This is also the only
                // method that forwards PackageStoreConfiguration_Xml.
                int? id = this.CreateFeedWithProperties(Feed_Name, FeedType_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator, DropPath_Text, PackageStoreConfiguration_Xml);
                // The extra NuGet property call happens if any one of three conditions holds: an
                // API key is given, symbol server is anything but Yes, or strip symbols is
                // anything but Yes. With a null key and both flags Yes, it is skipped. A null flag
                // counts as not Yes because null != YNIndicator.Yes is true for a nullable, so a
                // null symbol flag still triggers the call.
                if (! string.IsNullOrEmpty(APIKey_Text) || SymbolServerEnabled_Indicator != YNIndicator.Yes || StripSymbolFiles_Indicator != YNIndicator.Yes)
                    this.Feeds_SetNuGetFeedProperty(id, APIKey_Text, SymbolServerEnabled_Indicator, StripSymbolFiles_Indicator, YNIndicator.No);

                // The id from CreateFeedWithProperties is returned whether or not the NuGet
                // property step ran.
                return id;
            }

            [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeedAsync instead.", true)]
            public Task<int?> Feeds_CreateOrUpdateNuGetFeedAsync(
                int? Feed_Id,
                string Feed_Name,
                string Feed_Description,
                YNIndicator? Active_Indicator,
                YNIndicator? Cache_Connectors_Indicator,
                string FeedPathOverride_Text,
                string APIKey_Text,
                YNIndicator? SymbolServerEnabled_Indicator,
                string PackageStoreConfiguration_Xml,
                string FeedType_Name,
                YNIndicator? StripSymbolFiles_Indicator,
                string DropPath_Text
            )
            {
                // This forwards all twelve NuGet arguments in order and wraps the result. The
                // create and property steps both finish before the task exists.
                return Task.FromResult(this.Feeds_CreateOrUpdateNuGetFeed(Feed_Id, Feed_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator, FeedPathOverride_Text, APIKey_Text, SymbolServerEnabled_Indicator, PackageStoreConfiguration_Xml, FeedType_Name, StripSymbolFiles_Indicator, DropPath_Text));
            }

            [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeed instead.", true)]
            public int? Feeds_CreateOrUpdateProGetFeed(
                int? Feed_Id,
                string Feed_Name,
                string Feed_Description,
                YNIndicator? Active_Indicator,
                YNIndicator? Cache_Connectors_Indicator,
                string DropPath_Text
            )
            {
                if (Feed_Id != null) throw new ArgumentException("Use the Feeds_SetFeedProperty method to update feeds.");
                // The ProGet feed type is fixed, and the drop path is forwarded. The store
                // configuration is left null.
                return this.CreateFeedWithProperties(Feed_Name, Domains.FeedTypes.ProGet, Feed_Description, Active_Indicator, Cache_Connectors_Indicator, DropPath_Text, null);
            }

            [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeedAsync instead.", true)]
            public Task<int?> Feeds_CreateOrUpdateProGetFeedAsync(
                int? Feed_Id,
                string Feed_Name,
                string Feed_Description,
                YNIndicator? Active_Indicator,
                YNIndicator? Cache_Connectors_Indicator,
                string DropPath_Text
            )
            {
                // This wraps the ProGet creation result in a completed task, and guard exceptions
                // surface immediately.
                return Task.FromResult(this.Feeds_CreateOrUpdateProGetFeed(Feed_Id, Feed_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator, DropPath_Text));
            }

            [Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeed instead.", true)]
            public int? Feeds_CreateOrUpdateRubyGemsFeed(
                int? Feed_Id,
                string Feed_Name,
                string Feed_Description,
                YNIndicator? Active_Indicator,
                YNIndicator? Cache_Connectors_Indicator,
                string DropPath_Text
            )
            {
                // This is the same update refusal used by every creation method in this part of
                // Context.
                if (Feed_Id != null) throw new ArgumentException("Use the Feeds_SetFeedProperty method to update feeds.");
                // The RubyGems type is fixed, and the drop path and cache flag are passed, in the
                // same shape as the npm and ProGet calls.
                return this.CreateFeedWithProperties(Feed_Name, Domains.FeedTypes.RubyGems, Feed_Description, Active_Indicator, Cache_Connectors_Indicator, DropPath_Text, null);
            }
        }
    }
}
