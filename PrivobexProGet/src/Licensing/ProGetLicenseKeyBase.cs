/*
 * Reads license key fields out of raw key data whose length must be exactly 160. The constructor
 * lays out each field as an entry at a fixed start and length through the base class. The expiry
 * parts are then combined into a nullable date.
 */
using System;

namespace Privobex.ProGet.Licensing
{
    using Privobex.Licensing;

    public abstract class ProGetLicenseKeyBase<T> : LicenseKeyBase where T : Entry
    {
        public T CustomerId { get; private set; }
        public T MajorVersion { get; private set; }
        public T MinorVersion { get; private set; }
        public T LicenseType { get; private set; }
        public Crc24Entry Crc24 { get; private set; }
        public T ExpiresDateYear { get; private set; }
        public T ExpiresDateMonth { get; private set; }
        public T ExpiresDateDay { get; private set; }
        public DateTime? ExpiresDate
        {
            get
            {
                // Each part is cast to Entry first to reach its int conversion, and the year is
                // stored as an offset from 2000. A month or day outside the calendar makes the
                // DateTime constructor throw ArgumentOutOfRangeException.
                var date = new DateTime((int)(Entry)ExpiresDateYear + 2000, (int)(Entry)ExpiresDateMonth, (int)(Entry)ExpiresDateDay);
                // Expiry years of 2050 or later count as no expiry: a year entry of 49 gives 2049
                // and is returned, while 50 gives 2050 and yields null.
                return date < new DateTime(2050, 1, 1) ? date : (DateTime?)null;
            }
        }
        public T CreatedDateYear { get; private set; }
        public T CreatedDateMonth { get; private set; }
        public T CreatedDateDay { get; private set; }
        public T ProductCode { get; private set; }

        protected ProGetLicenseKeyBase(byte[] data)
            : base(data)
        {
            // The length check runs after the base constructor and reads its Data, so any other
            // length raises ArgumentException before any field is set.
            if (this.Data.Length == 160)
            {
                MajorVersion = NewEntry<T>(5, 4);
                MinorVersion = NewEntry<T>(9, 4);
                LicenseType = NewEntry<T>(67, 2);
                CustomerId = NewEntry<T>(69, 16);
                ExpiresDateYear = NewEntry<T>(85, 6);
                ExpiresDateMonth = NewEntry<T>(91, 4);
                ExpiresDateDay = NewEntry<T>(95, 5);
                CreatedDateYear = NewEntry<T>(100, 6);
                CreatedDateMonth = NewEntry<T>(106, 4);
                CreatedDateDay = NewEntry<T>(110, 5);
                ProductCode = NewEntry<T>(115, 4);

                Crc24 = NewCrc24Entry(130);
            }
            else
                throw new ArgumentException("data");
        }

        /// <summary>
        /// Casts the base entry through object to the requested subtype, so an entry of another
        /// type fails at runtime with InvalidCastException.
        /// </summary>
        private T2 NewEntry<T2>(int startIndex, int length) where T2 : T
        {
            return (T2)(object)this.NewEntry(startIndex, length);
        }
    }
}
