/*
 * Holds an npm package identity as a name plus an optional scope, stored without its leading '@'.
 * Parse splits an "@scope/name" string at its first slash, and ToString rebuilds that form, so the
 * two round-trip. Equality, the operators and hashing all go through the static Equals, which
 * compares both parts case-insensitively, so identities that differ only in letter case match.
 */
using System;

namespace Privobex.ProGet.Feeds.Npm
{
    /// <summary>
    /// Represents the full identifier of an npm package, including the optional name and scope (e.g. "@scope/name")
    /// </summary>
    [Serializable]
    public sealed class NpmPackageId : IEquatable<NpmPackageId>
    {
        /// <summary>
        /// Constructs an NpmPackageId with the specified full name
        /// </summary>
        /// <param name="name">The package name</param>
        public NpmPackageId(string name)
            : this(name, null)
        {
        }
        /// <summary>
        /// Constructs an NpmPackageId with the specified name and scope
        /// </summary>
        /// <param name="name">The package name</param>
        /// <param name="scope">The scope (e.g. "foo" from "@foo/package")</param>
        public NpmPackageId(string name, string scope)
        {
            // Only the name is required; a blank scope is allowed and becomes the empty string
            // below.
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentNullException("name");

            // A null scope becomes empty and a leading '@' is dropped, so ("x", "@foo") and ("x",
            // "foo") both give the Scope "foo".
            this.Scope = scope?.TrimStart('@') ?? string.Empty;
            this.Name = name;
        }

        public static bool operator ==(NpmPackageId id1, NpmPackageId id2)
        {
            return NpmPackageId.Equals(id1, id2);
        }
        public static bool operator !=(NpmPackageId id1, NpmPackageId id2)
        {
            return !NpmPackageId.Equals(id1, id2);
        }

        /// <summary>
        /// Gets the optional package scope (e.g. "foo" from "@foo/package")
        /// </summary>
        public string Scope { get; }
        /// <summary>
        /// Gets the package name
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Parses a string into an NpmPackageId object and throws an exception if the operation fails
        /// </summary>
        /// <param name="s">The string to convert</param>
        /// <returns>The parsed value</returns>
        public static NpmPackageId Parse(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
                throw new ArgumentNullException("s");

            // Only strings that start with '@' are split; an unscoped string, even one containing
            // '/', is kept whole as the name.
            if (s[0] == '@')
            {
                int i = s.IndexOf('/');
                // Rejects a missing slash and a trailing slash: for "@foo/" the slash is at index
                // 4, which equals Length - 1, so it throws.
                if (i < 0 || i >= s.Length - 1)
                    throw new FormatException("Invalid npm package name.");

                // For "@foo/bar", i is 4, so the scope is the 3 characters from index 1, "foo",
                // and the name is "bar"; "@/bar" yields an empty scope.
                var scope = s.Substring(1, i - 1);
                return new NpmPackageId(s.Substring(i + 1), scope);
            }

            return new NpmPackageId(s);
        }

        public static bool Equals(NpmPackageId id1, NpmPackageId id2)
        {
            if (object.ReferenceEquals(id1, id2))
                return true;
            // Casting to object avoids recursing into the overloaded == operator.
            if (((object)id1 == null) || ((object)id2 == null))
                return false;

            return string.Equals(id1.Name, id2.Name, StringComparison.OrdinalIgnoreCase) && string.Equals(id1.Scope, id2.Scope, StringComparison.OrdinalIgnoreCase);
        }

        public override string ToString()
        {
            if (string.IsNullOrEmpty(this.Scope))
                return this.Name;
            else
                return "@" + this.Scope + "/" + this.Name;
        }
        public override int GetHashCode()
        {
            // Uses the same case-insensitive comparer as Equals, so identities that compare equal
            // always hash alike.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(this.Name) ^ StringComparer.OrdinalIgnoreCase.GetHashCode(this.Scope);
        }
        public bool Equals(NpmPackageId other)
        {
            return NpmPackageId.Equals(this, other);
        }
        public override bool Equals(object obj)
        {
            return NpmPackageId.Equals(this, obj as NpmPackageId);
        }
    }
}
