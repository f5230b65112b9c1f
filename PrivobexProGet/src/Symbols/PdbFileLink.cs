/*
 * Immutable record of one pdb inside a package: its debug Guid, Age and Signature, the part path
 * within the package, and the package's file name. Equality and hashing let PackageSymbolStore
 * drop duplicate entries for the same Guid.
 */
using System;

namespace Privobex.ProGet.Symbols
{
    /// <summary>
    /// Represents the information needed to identify the source archive of a pdb file.
    /// </summary>
    public sealed class PdbFileLink : IEquatable<PdbFileLink>
    {
        public PdbFileLink(Guid guid, uint age, uint signature, string packagePath, string packageFileName)
        {
            this.Guid = guid;
            this.Age = age;
            this.Signature = signature;
            this.PackagePath = packagePath;
            this.PackageFileName = packageFileName;
        }

        public Guid Guid { get; private set; }
        public uint Age { get; private set; }
        public uint Signature { get; private set; }
        public string PackagePath { get; private set; }
        public string PackageFileName { get; private set; }
        /// <summary>
        /// Last segment of the part path, e.g. "/lib/net45/Foo.pdb" gives "Foo.pdb".
        /// </summary>
        public string FileName
        {
            get { return System.IO.Path.GetFileName(this.PackagePath); }
        }

        public bool Equals(PdbFileLink other)
        {
            if (ReferenceEquals(other, null))
                return false;
            else if (ReferenceEquals(other, this))
                return true;

            // PackageFileName is ignored and FileName is compared case-insensitively, so the same
            // pdb found in two packages counts as equal.
            return this.Guid == other.Guid
                && this.Age == other.Age
                && this.Signature == other.Signature
                && string.Equals(this.FileName, other.FileName, StringComparison.OrdinalIgnoreCase);
        }
        public override bool Equals(object obj)
        {
            return this.Equals(obj as PdbFileLink);
        }
        public override int GetHashCode()
        {
            // Hashing only the Guid stays consistent with Equals, since equal instances always
            // share a Guid.
            return this.Guid.GetHashCode();
        }
        public override string ToString()
        {
            // Gives the file name, the Guid as 32 hex digits without dashes, then Age in hex.
            return string.Format("{0}: {1:N}{2:X}", this.FileName, this.Guid, this.Age);
        }
    }
}
