/*
 * Checks the persistence layer. Properties marked Persistent survive a round trip through
 * persisted XML, encrypted ones never appear as plain text, and string arrays use a
 * comma-separated form with double-quote quoting. PersistedThing covers a string, an encrypted
 * string, an array, a nullable int, an enum and a nested instance. It also has one unmarked
 * property that should come back null.
 */
using System;
using System.Net;
using Privobex.ProGet.Extensibility;
using Privobex.ProGet.Extensibility.Credentials;
using Xunit;

namespace ProGet.Tests.Extensibility
{
    public sealed class PersistedThing : IExtensible
    {
        [Persistent] public string Name { get; set; }
        [Persistent(Encrypted = true)] public string Secret { get; set; }
        [Persistent] public string[] Tags { get; set; }
        [Persistent] public int? Count { get; set; }
        [Persistent] public DayOfWeek Day { get; set; }
        [Persistent] public PersistedThing Child { get; set; }
        public string NotPersisted { get; set; }
    }

    public class PersistenceTests
    {
        [Fact]
        public void ObjectRoundTripsThroughPersistedXml()
        {
            // Tags hold a comma and a double quote so that the quoting of the array form is
            // exercised.
            var thing = new PersistedThing { Name = "n", Secret = "s3cret", Tags = new[] { "a", "b,c", "d\"e" }, Count = 7, Day = DayOfWeek.Friday, Child = new PersistedThing { Name = "child" }, NotPersisted = "x" };

            var xml = Persistence.SerializeToPersistedObjectXml(thing);
            Assert.DoesNotContain("s3cret", xml);

            var copy = (PersistedThing)Persistence.DeserializeFromPersistedObjectXml(xml);
            Assert.Equal("n", copy.Name);
            Assert.Equal("s3cret", copy.Secret);
            Assert.Equal(thing.Tags, copy.Tags);
            Assert.Equal(7, copy.Count);
            Assert.Equal(DayOfWeek.Friday, copy.Day);
            Assert.Equal("child", copy.Child.Name);
            Assert.Null(copy.NotPersisted);
        }

        [Fact]
        public void EncryptedPasswordOfCredentialsRoundTrips()
        {
            // NetworkCredential converts between a plain password and a SecureString, so the test
            // can set the password and read it back.
            var credentials = new UsernamePasswordCredentials { UserName = "u", Password = new NetworkCredential("", "pw").SecurePassword };

            var xml = Persistence.SerializeToPersistedObjectXml(credentials);
            Assert.DoesNotContain("\"pw\"", xml);

            var copy = (UsernamePasswordCredentials)Persistence.DeserializeFromPersistedObjectXml(xml);
            Assert.Equal("pw", new NetworkCredential("", copy.Password).Password);
            // The copy must compare equal and give the same hash code, so equality holds across a
            // serialization round trip.
            Assert.Equal(credentials, copy);
            Assert.Equal(credentials.GetHashCode(), copy.GetHashCode());
        }

        /// <summary>
        /// Quoted items may hold commas, a doubled quote stands for one quote, a trailing comma
        /// yields an empty last item, and an empty string is one empty item. Each case also
        /// round-trips, with a null serialization read as empty.
        /// </summary>
        [Theory]
        [InlineData("a,b", new[] { "a", "b" })]
        [InlineData("\"x,y\",z", new[] { "x,y", "z" })]
        [InlineData("\"say \"\"hi\"\"\"", new[] { "say \"hi\"" })]
        [InlineData("a,", new[] { "a", "" })]
        [InlineData("", new[] { "" })]
        public void StringArraysAreSplitOnUnquotedCommas(string serialized, string[] expected)
        {
            Assert.Equal(expected, Persistence.DeserializeToStringArray(serialized));
            Assert.Equal(expected, Persistence.DeserializeToStringArray(Persistence.SerializeStringArray(expected) ?? string.Empty));
        }

        [Fact]
        public void MalformedStringArrayIsRefused()
        {
            Assert.Throws<ArgumentException>(() => Persistence.DeserializeToStringArray("\"unterminated"));
        }
    }
}
