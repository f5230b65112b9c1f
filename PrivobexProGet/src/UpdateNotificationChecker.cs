/*
 * Each sealed subclass is one update-reminder policy built on UpdateNotificationChecker: a stored
 * ConfigValue, a user-facing Description, and a ShouldShowReminder test that compares the newest
 * server version with the running assembly's version. The base constants are the ConfigValue of
 * four policies; the date policy stores its due time as text, and the never policy stores an empty
 * string. A caller picks the checker whose ConfigValue matches the setting and asks it whether to
 * remind.
 */
using System;
using Privobex.ProGet.Extensibility;

namespace Privobex.ProGet
{
    /// <summary>
    /// Provides Major Release Version update notifications.
    /// </summary>
    public sealed class MajorVersionUpdateNotification : UpdateNotificationChecker
    {
        public override bool ShouldShowReminder(Version serverLatestVersion)
        {
            // Only the major component counts: with 2.3 installed, server 2.9 gives false and
            // server 3.0 gives true.
            return serverLatestVersion.Major > InstalledProGetVersion.Major;
        }

        public override string ConfigValue
        {
            get { return UpdateNotificationChecker.NextMajorVersion; }
        }

        public override string Description
        {
            get { return "The next Major version (e.g 1.1.4 to 2.0)"; }
        }
    }

    /// <summary>
    /// Provides Minor Release Version Update Notifications.
    /// </summary>
    public sealed class MinorVersionUpdateNotification : UpdateNotificationChecker
    {

        public override string ConfigValue
        {
            get { return UpdateNotificationChecker.NextMinorVersion; }
        }

        public override string Description
        {
            get { return "The next Minor version (e.g 2.0.3 to 2.1.0)"; }
        }

        public override bool ShouldShowReminder(Version serverLatestVersion)
        {
            // A higher major, or the same major with a higher minor, triggers; with 2.3.1
            // installed, 2.4.0 and 3.0 give true and 2.3.9 gives false.
            return serverLatestVersion.Major > InstalledProGetVersion.Major
                || (serverLatestVersion.Major == InstalledProGetVersion.Major && serverLatestVersion.Minor > InstalledProGetVersion.Minor);
        }
    }

    /// <summary>
    /// Provides Maintenance Release (Build) Update Notifications.
    /// </summary>
    public sealed class MaintenanceVersionUpdateNotification : UpdateNotificationChecker
    {
        public override string ConfigValue
        {
            get { return UpdateNotificationChecker.NextMaintenanceVersion; }
        }

        public override string Description
        {
            get { return "The next Maintenance version (e.g 2.0.5 to 2.0.6)"; }
        }

        public override bool ShouldShowReminder(Version serverLatestVersion)
        {
            // Version comparison checks every component in order, so any newer build or revision
            // also triggers, e.g. 2.3.1 to 2.3.2.
            return serverLatestVersion > InstalledProGetVersion;
        }
    }

    /// <summary>
    /// Provides Update Notifications on a per-Date basis.
    /// </summary>
    public sealed class DateTimeUpdateNotification : UpdateNotificationChecker
    {
        public DateTimeUpdateNotification(DateTime nextUpdateUtc)
        {
            this.NextUpdateUtc = nextUpdateUtc;
        }

        public DateTime NextUpdateUtc { get; private set; }

        public override string ConfigValue
        {
            // The due time is stored through DateTime.ToString(), so its text follows the current
            // culture's date format.
            get { return this.NextUpdateUtc.ToString(); }
        }

        public override string Description
        {
            // Recomputed against the current UTC time on each read, so the text changes as the due
            // time nears.
            get { return global::PrivobexLib.Util.DateTime.RelativeDate(DateTime.UtcNow, this.NextUpdateUtc); }
        }

        public override bool ShouldShowReminder(Version serverLatestVersion)
        {
            // Needs both a newer server version and the due time reached; a newer version before
            // NextUpdateUtc gives false.
            return serverLatestVersion > InstalledProGetVersion && DateTime.UtcNow >= NextUpdateUtc;
        }
    }
    /// <summary>
    /// Provides Update Notifications as soon as an update is available.
    /// </summary>
    public sealed class ImmediatelyShowUpdateNotification : UpdateNotificationChecker
    {
        public override string ConfigValue
        {
            get { return UpdateNotificationChecker.AsSoonAsAvailable; }
        }

        public override string Description
        {
            get { return "As soon as they become available"; }
        }

        public override bool ShouldShowReminder(Version serverLatestVersion)
        {
            // Same rule as the maintenance policy: any newer version by full component comparison.
            return serverLatestVersion > InstalledProGetVersion;
        }
    }
    /// <summary>
    /// Provides an empty update notification (will never notify the user).
    /// </summary>
    public sealed class NeverShowUpdateNotification : UpdateNotificationChecker
    {
        public override string ConfigValue
        {
            // Unlike the other fixed policies, its setting value is empty rather than a base
            // constant.
            get { return string.Empty; }
        }

        public override string Description
        {
            get { return "Never check for updates"; }
        }

        public override bool ShouldShowReminder(Version serverLatestVersion)
        {
            // Returns false whatever version the server reports.
            return false;
        }
    }
}

namespace Privobex.ProGet
{
    /// <summary>
    /// Decides when to remind the user of a newer ProGet version.
    /// </summary>
    public abstract class UpdateNotificationChecker
    {
        /// <summary>
        /// Setting values that select the matching checker through its ConfigValue.
        /// </summary>
        public const string NextMajorVersion = "NextMajorVersion";
        public const string NextMinorVersion = "NextMinorVersion";
        public const string NextMaintenanceVersion = "NextMaintenanceVersion";
        public const string AsSoonAsAvailable = "AsSoonAsAvailable";

        /// <summary>
        /// Gets the version of ProGet that is running.
        /// </summary>
        protected static Version InstalledProGetVersion => typeof(UpdateNotificationChecker).Assembly.GetName().Version;

        /// <summary>
        /// Gets the configuration value that selects this checker.
        /// </summary>
        public abstract string ConfigValue { get; }
        /// <summary>
        /// Text shown for the policy; the date checker computes it instead of returning a fixed
        /// string.
        /// </summary>
        public abstract string Description { get; }

        /// <summary>
        /// Receives the newest version the server reports and returns whether to remind now, with
        /// the installed version taken from InstalledProGetVersion.
        /// </summary>
        public abstract bool ShouldShowReminder(Version serverLatestVersion);
    }
}
