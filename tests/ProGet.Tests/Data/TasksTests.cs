/*
 * Tests executions, scheduled tasks, log messages, events, licenses and license rules,
 * vulnerabilities and dashboard figures through the static DB calls. A static constructor gives
 * the database context a user-name delegate that reads an AsyncLocal, so each test that sets
 * UserName sees its own value recorded on rows. That covers the run-immediately user and the event
 * occurrences. Names get GUID suffixes so tests do not meet each other's rows.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using Privobex.Data;
using Privobex.Diagnostics;
using Privobex.ProGet.Data;
using Xunit;

namespace ProGet.Tests.Data
{
    public class TasksTests
    {
        /// <summary>
        /// AsyncLocal holds a separate value for each async flow. A name set in one test therefore
        /// does not reach code running in another flow.
        /// </summary>
        private static readonly AsyncLocal<string> UserName = new AsyncLocal<string>();

        static TasksTests()
        {
            // Registered once for the class. Rows the context writes afterwards take their user
            // name from whatever UserName holds in the current flow, and null when a test never
            // sets it.
            ProGetDatabaseContext.SetGetUserNameDelegate(() => UserName.Value);
        }

        private static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 12);
        private static int NewFeed() => DB.Feeds_CreateFeed(Unique("f"), "NuGet").Value;

        [Fact]
        public void ExecutionIsLoggedEndedAndReadBack()
        {
            var feedId = NewFeed();
            var executionId = DB.Executions_StartFeedSyncExecution(feedId, "http://127.0.0.1/sync");
            DB.Executions_AddLogMessage(executionId, 2, Encoding.UTF8.GetBytes("first"));
            // Levels 2 and then 1 are logged. HighestLogMessage_Level must keep the maximum, 2,
            // not the last level written.
            DB.Executions_AddLogMessage(executionId, 1, Encoding.UTF8.GetBytes("second"));
            DB.Executions_EndExecution(executionId);

            var output = DB.Executions_GetExecution(executionId);
            var execution = output.Executions.Single();
            Assert.NotNull(execution.EndedOn_Date);
            Assert.Equal(2, execution.HighestLogMessage_Level);
            // The entries are ordered by sequence number before being decoded from UTF-8, so the
            // assertion does not depend on the order in which rows are returned.
            Assert.Equal(new[] { "first", "second" }, output.ExecutionLogEntries.OrderBy(e => e.LogMessage_Sequence).Select(e => Encoding.UTF8.GetString(e.LogMessage_Text)));
            Assert.Contains(DB.Executions_GetFeedSyncExecutions(feedId), e => e.Execution_Id == executionId);

            DB.Executions_DeleteExecution(executionId);
            // After the delete, the execution is gone but the call still returns an output object
            // whose Executions list is empty.
            Assert.Empty(DB.Executions_GetExecution(executionId).Executions);
        }

        [Fact]
        public void ScheduledTaskIsUpdatedRunAndListed()
        {
            var type = Unique("T");
            var feedId = NewFeed();
            // Created with the numbers 24, 0 and 60. The update below changes the first to 6,
            // which is then read back as Frequency_Hours.
            DB.ScheduledTasks_CreateScheduledTask(type, 24, 0, 60, YNIndicator.Yes, feedId);
            var task = DB.ScheduledTasks_GetScheduledTasks().Single(t => t.ScheduledTaskType_Code == type);

            UserName.Value = Unique("u");
            // No user is passed to the update, yet RunImmediately_User must equal UserName.Value.
            // The name therefore comes through the delegate set in the static constructor.
            DB.ScheduledTasks_UpdateScheduledTask(task.ScheduledTask_Id, 6, 30, 90, YNIndicator.Yes, YNIndicator.Yes);
            task = DB.ScheduledTasks_GetScheduledTasks().Single(t => t.ScheduledTaskType_Code == type);
            Assert.Equal(6, task.Frequency_Hours);
            Assert.Equal(UserName.Value, task.RunImmediately_User);

            // Starting the execution is expected to mark the task as running, link the new
            // execution id, and clear the run-immediately user.
            var executionId = DB.ScheduledTasks_StartExecution(task.ScheduledTask_Id, UserName.Value);
            task = DB.ScheduledTasks_GetScheduledTasks().Single(t => t.ScheduledTaskType_Code == type);
            Assert.True((bool)task.Running_Indicator);
            Assert.Equal(executionId, task.LastExecution_Id);
            Assert.Null(task.RunImmediately_User);

            // Failing running executions must set the execution's end date and clear the task's
            // running flag.
            DB.Executions_FailRunningExecutions();
            var execution = DB.ScheduledTasks_GetExecutions(task.ScheduledTask_Id).Single();
            Assert.NotNull(execution.EndedOn_Date);
            Assert.False((bool)DB.ScheduledTasks_GetScheduledTasks(feedId).Single().Running_Indicator);

            // Deleting the feed the task was created for is expected to remove the scheduled task
            // too.
            DB.Feeds_DeleteFeed(feedId);
            Assert.DoesNotContain(DB.ScheduledTasks_GetScheduledTasks(), t => t.ScheduledTaskType_Code == type);
        }

        [Fact]
        public void LogMessageIsListedByCategoryUntilRead()
        {
            var category = Unique("C");
            DB.LogMessages_AddMessage("hello", category, (int)MessageLevel.Error, Encoding.UTF8.GetBytes("details"));

            // Called without a read indicator, the query returns only the unread message. After it
            // is marked read, the same query comes back empty and only the query with Yes finds
            // it.
            var message = DB.LogMessages_GetMessages(null, Category_Name: category).Single();
            Assert.Equal("hello", message.Message_Text);
            Assert.Contains(DB.LogMessages_GetCategories(), c => c.Category_Name == category);

            DB.LogMessages_SetReadIndicator(message.LogMessage_Id, YNIndicator.Yes);
            Assert.Empty(DB.LogMessages_GetMessages(null, Category_Name: category));
            Assert.Single(DB.LogMessages_GetMessages(null, YNIndicator.Yes, category));
            // The details bytes come back intact through the single-message lookup.
            Assert.Equal("details", Encoding.UTF8.GetString(DB.LogMessages_GetMessage(message.LogMessage_Id).Details_Bytes));

            DB.LogMessages_DeleteMessages(Category_Name: category);
            Assert.Null(DB.LogMessages_GetMessage(message.LogMessage_Id));
        }

        [Fact]
        public void EventOccurrenceIsReadWithItsUser()
        {
            UserName.Value = Unique("u");
            // No user is passed. The occurrence is therefore found by the unique name that the
            // delegate supplied, and the key/value pair ends up in its details XML.
            DB.Events_RaiseEvent("SYSCFG", null, "Key_Name", "Web.BaseUrl");

            var occurrence = DB.EventOccurrences_GetOccurrences(User_Name: UserName.Value).Single();
            Assert.Equal("SYSCFG", occurrence.Event_Code);
            Assert.Contains("Web.BaseUrl", DB.EventOccurrences_GetOccurrence(occurrence.EventOccurrence_Id).Details_Xml);
            // The user name is unique to this test, so exactly one occurrence is counted for it.
            Assert.Equal(1, DB.EventOccurrences_GetUsers().Single(u => u.User_Name == UserName.Value).EventOccurrence_Count);
            Assert.Contains(DB.EventTypes_GetEventTypes(), t => t.Event_Code == "SYSCFG");
        }

        [Fact]
        public void LicenseRuleMatchesByUrlFeedRuleFirst()
        {
            var externalId = Unique("L");
            var url = "https://127.0.0.1/" + externalId;
            DB.Licenses_ImportLicense(externalId, "Some licence", url);
            var license = DB.Licenses_GetLicenses().Licenses.Single(l => l.External_Id == externalId);
            // The URL argument is a comma-separated list, here two URLs. It must produce two
            // LicenseUrls rows for the license.
            DB.Licenses_UpdateLicense(externalId, "Renamed licence", url + "," + url + "/2");
            var output = DB.Licenses_GetLicenses();
            Assert.Equal("Renamed licence", output.Licenses.Single(l => l.License_Id == license.License_Id).Title_Text);
            Assert.Equal(2, output.LicenseUrls.Count(u => u.License_Id == license.License_Id));

            var feedId = NewFeed();
            // A null feed id makes a global rule. The second rule is bound to the new feed.
            var globalRule = DB.LicenseRules_CreateOrUpdateLicenseRule(null, license.License_Id, YNIndicator.Yes);
            var feedRule = DB.LicenseRules_CreateOrUpdateLicenseRule(feedId, license.License_Id, YNIndicator.No);
            Assert.Contains(DB.LicenseRules_GetLicenseRules(GlobalOnly_Indicator: YNIndicator.Yes), r => r.LicenseRule_Id == globalRule);

            // Both rules cover this license, and the feed's own rule must be chosen over the
            // global one. The second URL, added by the update, is enough to find the license.
            var match = DB.LicenseRules_GetMatchingRule(feedId, url + "/2");
            Assert.Equal(feedRule, match.LicenseRules_Extended.Single().LicenseRule_Id);
            Assert.Equal(license.License_Id, match.Licenses.Single().License_Id);
            // Looking up by external id with a different feed id must fall back to the global
            // rule.
            Assert.Equal(globalRule, DB.LicenseRules_GetMatchingRule(1, externalId).LicenseRules_Extended.Single().LicenseRule_Id);

            DB.LicenseRules_DeleteLicenseRule(feedRule);
            DB.Licenses_DeleteLicense(license.License_Id);
            // Only the feed rule is deleted, yet once the license is gone no license matches.
            Assert.Empty(DB.LicenseRules_GetMatchingRule(feedId, externalId).Licenses);
        }

        [Fact]
        public void VulnerabilityIsAssessedAndCommented()
        {
            var typeName = Unique("A");
            DB.AssessmentTypes_CreateOrUpdateAssessmentType(typeName, YNIndicator.Yes, 30, Privobex.ProGet.Data.Domains.AssessmentSeverityCodes.Error, null);
            var assessmentType = DB.AssessmentTypes_GetAssessmentTypes().Single(t => t.AssessmentType_Name == typeName);

            var sourceId = DB.VulnerabilitySources_CreateOrUpdateVulnerabilitySource(Unique("S"), "<Source />");
            var package = Unique("p");
            // The second call has the same identifier and package but a wider range. It is
            // expected to update the single row, which then holds "[1.0,2.1)".
            DB.Vulnerabilities_UpdateExternalVulnerability("NuGet", "CVE-1", package, "[1.0,2.0)", "Title", "Description", sourceId);
            DB.Vulnerabilities_UpdateExternalVulnerability("NuGet", "CVE-1", package, "[1.0,2.1)", "Title", "Description", sourceId);
            var vulnerability = DB.Vulnerabilities_GetVulnerabilities("NuGet", package).Single();
            Assert.Equal("[1.0,2.1)", vulnerability.Package_Versions);

            // Assessing the vulnerability with the new type must surface that type's name, and
            // BlockDownload_Indicator must read true.
            DB.Vulnerabilities_CreateAssessment(vulnerability.Vulnerability_Id, assessmentType.AssessmentType_Id, DateTime.UtcNow, "admin");
            var commentId = DB.Vulnerabilities_CreateOrUpdateComment(vulnerability.Vulnerability_Id, "checked", "admin", DateTime.UtcNow);
            var output = DB.Vulnerabilities_GetVulnerability(vulnerability.Vulnerability_Id);
            Assert.Equal(typeName, output.Vulnerabilities_Extended.Single().AssessmentType_Name);
            Assert.True((bool)output.Vulnerabilities_Extended.Single().BlockDownload_Indicator);
            Assert.Equal(commentId, output.VulnerabilityComments.Single().VulnerabilityComment_Id);

            // Deleting the source must also remove the vulnerabilities it supplied for this
            // package.
            DB.VulnerabilitySources_DeleteVulnerabilitySource(sourceId);
            Assert.Empty(DB.Vulnerabilities_GetVulnerabilities("NuGet", package));
            DB.AssessmentTypes_DeleteAssessmentType(assessmentType.AssessmentType_Id);
        }

        [Fact]
        public void DashboardFiguresCoverStoredPackages()
        {
            var feedId = NewFeed();
            var package = Unique("p");
            DB.NuGetPackages_CreateOrUpdatePackage(feedId, package, "1.0.0", null, DateTime.UtcNow.AddDays(-1), 100, new byte[64], new byte[1], YNIndicator.No, YNIndicator.No, YNIndicator.No, null, YNIndicator.Yes);
            // The two versions differ in date, size and the third indicator argument, which is Yes
            // only for 2.0.0. The dashboard must count 1.0.0's 100 as Feed_Size and 2.0.0's 200 as
            // Cache_Size. The package's total is 100 + 200 = 300.
            DB.NuGetPackages_CreateOrUpdatePackage(feedId, package, "2.0.0", null, DateTime.UtcNow, 200, new byte[64], new byte[1], YNIndicator.No, YNIndicator.No, YNIndicator.Yes, null, YNIndicator.Yes);

            var emptyFeedId = NewFeed();
            var info = DB.Dashboards_GetDashboardInfo(null);
            // A feed with no packages must still appear on the dashboard, with a count of 0.
            Assert.Equal(0, info.DashboardFeeds.Single(f => f.Feed_Id == emptyFeedId).Package_Count);
            var feed = info.DashboardFeeds.Single(f => f.Feed_Id == feedId);
            Assert.Equal(2, feed.Package_Count);
            Assert.Equal(100, feed.Feed_Size);
            Assert.Equal(200, feed.Cache_Size);
            Assert.Equal("2.0.0", info.DashboardPackages_Latest.First(p => p.Feed_Id == feedId).Version_Text);
            Assert.Equal(300, DB.Dashboards_GetLargestPackages(feedId).Single().Total_Size);

            var sourceId = DB.VulnerabilitySources_CreateOrUpdateVulnerabilitySource(Unique("S"), "<Source />");
            DB.Feeds_AddVulnerabilitySource(feedId, sourceId);
            // The package name is passed in uppercase. The source's package list must still return
            // the original lowercase spelling, and the lookup by original name must find the one
            // vulnerability.
            DB.Vulnerabilities_CreateOrUpdateVulnerability("NuGet", "CVE-2", package.ToUpperInvariant(), "[1.0,3.0)", "Title", "Description", sourceId);
            Assert.Equal(package, DB.VulnerabilitySources_GetAllPackages(sourceId).Single().Package_Name);
            Assert.Equal(1, DB.Dashboards_GetFeedVulnerabilityAssessments(feedId).Single().Vulnerability_Count);
            Assert.Single(DB.Vulnerabilities_GetVulnerabilitiesForPackage(feedId, package));
        }
    }
}
