/*
 * Defines a simple user record whose identity is its name, ignoring case, and an abstract user
 * directory. The directory's user and group lookups are built on two abstract principal lookups.
 * TryGetUser and TryGetGroup cast the result of TryGetPrincipal, and FindUsers and FindGroups
 * filter FindPrincipals by type, so a derived directory only has to implement the four abstract
 * members. The directory also forwards non-empty log messages to subscribers of MessageLogged. The
 * static Create methods rebuild a configured directory from the XML saved with its row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Privobex.Data;
using Privobex.Diagnostics;
using static Privobex.ProGet.Data.DB;
using Privobex.ProGet.Data.Tables;
using Privobex.Serialization;

namespace Privobex.ProGet.Extensibility.UserDirectories
{
    /// <summary>
    /// Two instances are equal when their names match ignoring case, for example "Admin" and
    /// "admin". GetHashCode uses the same case-insensitive comparer, so such instances also collide
    /// in hash sets and dictionary keys.
    /// </summary>
    public class BasicUserInfo : IUserDirectoryUser, IUserDirectoryPrincipal, IEquatable<IUserDirectoryPrincipal>, IEquatable<IUserDirectoryUser>, IEquatable<BasicUserInfo>
    {
        /// <summary>
        /// Stays null when the constructor gets no group list, and then IsMemberOfGroup is always
        /// false. Lookups ignore case, and duplicate names differing only in case collapse into one
        /// entry.
        /// </summary>
        private HashSet<string> groupNames;

        public BasicUserInfo(string name, string displayName, string emailAddress, IEnumerable<string> groupNames)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");

            this.Name = name;
            // A missing display name falls back to the name, so new BasicUserInfo("ci") has
            // DisplayName "ci".
            this.DisplayName = !string.IsNullOrEmpty(displayName) ? displayName : name;
            this.EmailAddress = AH.NullIf(emailAddress, string.Empty);

            if (groupNames != null)
                this.groupNames = new HashSet<string>(groupNames, StringComparer.OrdinalIgnoreCase);
        }
        public BasicUserInfo(string name, string displayName, string emailAddress)
            : this(name, displayName, emailAddress, null)
        {
        }
        public BasicUserInfo(string name, string displayName)
            : this(name, displayName, null)
        {
        }
        public BasicUserInfo(string name)
            : this(name, null)
        {
        }

        public string Name { get; }
        public string DisplayName { get; }
        public string EmailAddress { get; }

        public virtual bool IsMemberOfGroup(string groupName)
        {
            if (this.groupNames == null)
                return false;

            return this.groupNames.Contains(groupName);
        }
        public bool Equals(BasicUserInfo other)
        {
            if (object.ReferenceEquals(this, other))
                return true;
            if (other == null)
                return false;

            // Only Name takes part in equality; display name, email and groups are ignored.
            return string.Equals(this.Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }
        bool IEquatable<IUserDirectoryPrincipal>.Equals(IUserDirectoryPrincipal other)
        {
            // The as-cast yields null for any other implementation of the interface, so only
            // BasicUserInfo instances can compare equal here, even when the names match.
            return this.Equals(other as BasicUserInfo);
        }
        bool IEquatable<IUserDirectoryUser>.Equals(IUserDirectoryUser other)
        {
            return this.Equals(other as BasicUserInfo);
        }
        public override bool Equals(object obj)
        {
            return this.Equals(obj as BasicUserInfo);
        }
        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(this.Name);
        }
        public override string ToString()
        {
            return this.Name;
        }
    }

    public abstract class UserDirectoryBase : ILogger
    {
        /// <summary>
        /// These are shared instances. Because equality is by name, any BasicUserInfo named
        /// "anonymous" or "api" in any case equals one of them.
        /// </summary>
        public static IUserDirectoryUser AnonymousUser { get; } = new BasicUserInfo("Anonymous", "Anonymous User");
        public static IUserDirectoryUser ApiKeyUser { get; } = new BasicUserInfo("API", "API Key");

        public abstract string GetDescription();
        public abstract IUserDirectoryUser TryGetAndValidateUser(string userName, string password);
        public abstract IUserDirectoryPrincipal TryGetPrincipal(string principalName);
        public abstract IEnumerable<IUserDirectoryPrincipal> FindPrincipals(string searchTerm);

        public event EventHandler<LogMessageEventArgs> MessageLogged;
        public void Log(MessageLevel logLevel, string message)
        {
            if (string.IsNullOrEmpty(message))
                return;

            // Empty messages are dropped before this point, and with no subscribers the
            // null-conditional call skips raising the event.
            this.MessageLogged?.Invoke(this, new LogMessageEventArgs(logLevel, message));
        }

        public virtual IUserDirectoryUser TryGetUser(string userName)
        {
            if (string.IsNullOrEmpty(userName))
                throw new ArgumentNullException("userName");

            // A principal that is not a user, such as a group with that name, makes the cast yield
            // null, so the caller cannot tell it apart from an unknown name.
            return this.TryGetPrincipal(userName) as IUserDirectoryUser;
        }
        public virtual IUserDirectoryGroup TryGetGroup(string groupName)
        {
            if (string.IsNullOrEmpty(groupName))
                throw new ArgumentNullException("groupName");

            return this.TryGetPrincipal(groupName) as IUserDirectoryGroup;
        }
        public virtual IEnumerable<IUserDirectoryUser> FindUsers(string searchTerm)
        {
            // OfType drops principals of other kinds and is lazy, so FindPrincipals' results are
            // filtered only as the caller enumerates.
            return this.FindPrincipals(searchTerm).OfType<IUserDirectoryUser>();
        }
        public virtual IEnumerable<IUserDirectoryGroup> FindGroups(string searchTerm)
        {
            return this.FindPrincipals(searchTerm).OfType<IUserDirectoryGroup>();
        }
        public virtual IUserDirectoryUser TryParseLogonUser(string logonUser)
        {
            if (string.IsNullOrEmpty(logonUser))
                throw new ArgumentNullException(nameof(logonUser));

            // The base only validates its argument and matches no logon name; a derived directory
            // must override this to map one to a user.
            return null;
        }

        public static UserDirectoryBase Create(int userDirectoryId)
        {
            // All directory rows are loaded and filtered in memory, taking the first row whose id
            // matches.
            var directoryInfo = new Context(false).UserDirectories_GetDirectories()
                .Where(d => d.UserDirectory_Id == userDirectoryId)
                .FirstOrDefault();
            if (directoryInfo == null)
                throw new ArgumentException($"User directory (ID={userDirectoryId}) was not found.");

            return Create(directoryInfo);
        }
        public static UserDirectoryBase Create(Data.Tables.UserDirectories directoryInfo)
        {
            if (directoryInfo == null)
                throw new ArgumentNullException(nameof(directoryInfo));

            // The saved configuration is persisted-object XML. The cast throws
            // InvalidCastException if it deserializes to something other than a UserDirectoryBase.
            return (UserDirectoryBase)Persistence.DeserializeFromPersistedObjectXml(directoryInfo.UserDirectory_Configuration);
        }
    }
}
