// Stand-in for the framework's licence key decoder (Privobex.Licensing). It decodes nothing: every
// key, as text or as bytes, is refused, so no key can be made or passed.
using System;

namespace Privobex.Licensing
{
    public enum ProductCode
    {
        ProGet
    }

    /// <summary>
    /// A field of a decoded key.
    /// </summary>
    public class Entry
    {
        protected Entry(int value)
        {
            this.Value = value;
        }

        public int Value { get; }

        public static explicit operator int(Entry entry) => entry.Value;
    }

    public sealed class Crc24Entry : Entry
    {
        private Crc24Entry(int value) : base(value)
        {
        }
    }

    public abstract class LicenseKeyBase
    {
        protected LicenseKeyBase(string key)
        {
            throw new ArgumentException("The license key is not valid.", nameof(key));
        }
        protected LicenseKeyBase(byte[] data)
        {
            throw new ArgumentException("The license key is not valid.", nameof(data));
        }

        public byte[] Data { get; }
        public ProductCode ProductCode { get; }
        public int LicenseType { get; }

        protected Entry NewEntry(int startIndex, int length) => throw new NotSupportedException("No license key is decoded.");
        protected Crc24Entry NewCrc24Entry(int startIndex) => throw new NotSupportedException("No license key is decoded.");
    }
}
