/*
 * Checks four behaviours: rich descriptions rendered as text and as HTML, the phrasing of mask
 * hilites for include and exclude lists, refusal of a malformed license key, and the update
 * reminder rules. The reminder tests never hard-code a version. They add an offset to the version
 * of the assembly holding UpdateNotificationChecker, so each rule is judged against whatever
 * version is installed.
 */
using System;
using Privobex.Documentation;
using Privobex.ProGet;
using Privobex.ProGet.Licensing;
using Xunit;

namespace ProGet.Tests.Extensibility
{
    public class DescriptionLicenseUpdateTests
    {
        [Fact]
        public void RichDescriptionIsWrittenAsTextAndHtml()
        {
            // Mixes every kind of part so the two forms can be compared. The text form drops
            // markup and joins list items with ', '. The HTML form wraps each hilite in a span and
            // escapes & and angle brackets in every part, the unprocessed text included.
            var description = new RichDescription("Push ", new Hilite("<pkg>"), " to ", new ListHilite("a&b", new Hilite("c")), new UnprocessedText(" & done"));

            Assert.Equal("Push <pkg> to a&b, c & done", description.ToString());
            Assert.Equal("Push <span class=\"hilite\">&lt;pkg&gt;</span> to a&amp;b, <span class=\"hilite\">c</span> &amp; done", description.ToHtml());
            Assert.Equal(new string('x', 60), new RichDescription(new string('x', 60)).ToString());
        }

        /// <summary>
        /// Expected phrasing: no includes reads 'everything except', two items join with 'or',
        /// three use commas and a final ', or', and an empty exclude list adds no 'except' clause.
        /// </summary>
        [Theory]
        [InlineData(new string[0], new[] { "x" }, "everything except x")]
        [InlineData(new[] { "a" }, new string[0], "a")]
        [InlineData(new[] { "a", "b" }, new[] { "x", "y" }, "a or b except x or y")]
        [InlineData(new[] { "a", "b", "c" }, new string[0], "a, b, or c")]
        public void MaskHiliteListsIncludesAndExcludes(string[] includes, string[] excludes, string expected)
        {
            Assert.Equal(expected, new RichDescription(new MaskHilite(includes, excludes)).ToString());
        }

        [Fact]
        public void MalformedLicenseKeyIsRefused()
        {
            Assert.ThrowsAny<ArgumentException>(() => new ProGetLicenseKey("AAAAA-BBBBB-CCCCC-DDDDD-EEEEE"));
        }

        [Theory]
        [InlineData(typeof(MajorVersionUpdateNotification), "1.0.0", true)]
        [InlineData(typeof(MinorVersionUpdateNotification), "0.1.0", true)]
        [InlineData(typeof(MinorVersionUpdateNotification), "1.0.0", true)]
        [InlineData(typeof(MaintenanceVersionUpdateNotification), "0.0.1", true)]
        [InlineData(typeof(ImmediatelyShowUpdateNotification), "0.0.0.1", true)]
        [InlineData(typeof(NeverShowUpdateNotification), "9.0", false)]
        [InlineData(typeof(MajorVersionUpdateNotification), "0.9.9", false)]
        [InlineData(typeof(MinorVersionUpdateNotification), "0.0.9", false)]
        [InlineData(typeof(MaintenanceVersionUpdateNotification), "0.0.0.0", false)]
        [InlineData(typeof(ImmediatelyShowUpdateNotification), "0.0.0.0", false)]
        public void UpdateReminderRulesCompareWithTheInstalledVersion(Type checkerType, string latest, bool remind)
        {
            var installed = typeof(UpdateNotificationChecker).Assembly.GetName().Version;
            var checker = (UpdateNotificationChecker)Activator.CreateInstance(checkerType);

            Assert.Equal(remind, checker.ShouldShowReminder(Add(installed, new Version(latest))));
        }

        [Fact]
        public void DateReminderWaitsForItsDate()
        {
            var newer = Add(typeof(UpdateNotificationChecker).Assembly.GetName().Version, new Version(0, 0, 1));

            Assert.True(new DateTimeUpdateNotification(DateTime.UtcNow.AddMinutes(-1)).ShouldShowReminder(newer));
            Assert.False(new DateTimeUpdateNotification(DateTime.UtcNow.AddDays(2)).ShouldShowReminder(newer));
        }

        /// <summary>
        /// Math.Max turns the -1 that Version reports for an omitted build or revision, as in
        /// '9.0', into 0, so two-part offsets still add cleanly.
        /// </summary>
        private static Version Add(Version a, Version b) => new Version(a.Major + b.Major, a.Minor + b.Minor, a.Build + Math.Max(b.Build, 0), a.Revision + Math.Max(b.Revision, 0));
    }
}
