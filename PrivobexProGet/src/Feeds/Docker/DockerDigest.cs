/*
 * Parses and formats Docker content digests of the form algorithm:hex, and declares the registry
 * error type and the storage contract through which Docker uploads, blobs and manifests are read
 * and written. Parse splits the text into an algorithm name and raw hash bytes, and ToString
 * writes them back with lowercase hex, so a digest given in uppercase hex comes back lowercased.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Privobex.ProGet.Feeds.Docker
{
    /// <summary>
    /// A Docker content digest, written as algorithm:hex (e.g. sha256:ab12...).
    /// </summary>
    public sealed class DockerDigest
    {
        private DockerDigest(string algorithm, byte[] hash)
        {
            this.Algorithm = algorithm;
            this.Hash = hash;
        }

        public string Algorithm { get; }
        public byte[] Hash { get; }

        public static DockerDigest Parse(string s)
        {
            // An empty string is refused with the same ArgumentNullException as null.
            if (string.IsNullOrEmpty(s))
                throw new ArgumentNullException(nameof(s));

            // With no colon, or with a colon in the first position, the hex part is empty and
            // fails the check below, so the Substring(0, index) at the end always gets a positive
            // index.
            var index = s.IndexOf(':');
            var hex = index > 0 ? s.Substring(index + 1) : string.Empty;
            if (hex.Length == 0 || hex.Length % 2 != 0 || !hex.All(Uri.IsHexDigit))
                throw new FormatException("Invalid digest: " + s);

            // Each pair of hex characters becomes one byte, so sha256:ab12 gives the algorithm
            // sha256 and the hash bytes 0xAB, 0x12.
            var hash = new byte[hex.Length / 2];
            for (int i = 0; i < hash.Length; i++)
                hash[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);

            return new DockerDigest(s.Substring(0, index), hash);
        }

        public string ToHashString() => string.Concat(this.Hash.Select(b => b.ToString("x2")));
        public override string ToString() => this.Algorithm + ":" + this.ToHashString();
    }

    /// <summary>
    /// An error reported by the Docker registry API.
    /// </summary>
    public sealed class DockerException : Exception
    {
        private DockerException(string message)
            : base(message)
        {
        }

        public static DockerException BlobUploadUnknown(string message) => new DockerException(message);
    }

    /// <summary>
    /// A package store that can hold Docker uploads, blobs and manifests.
    /// </summary>
    public interface IDockerPackageStore
    {
        Task<Stream> CreateUploadAsync(string uploadId);
        Task<Stream> ContinueUploadAsync(string uploadId);
        Task<long> CompleteUploadAsync(string uploadId, DockerDigest digest);
        Task<Stream> OpenUploadAsync(string uploadId);
        Task<IEnumerable<string>> ListUploadsAsync();
        Task<Stream> OpenBlobAsync(DockerDigest digest);
        Task DeleteBlobAsync(DockerDigest digest);
        Task<Stream> CreateManifestAsync(DockerDigest digest);
        Task<Stream> OpenManifestAsync(DockerDigest digest);
        Task DeleteManifestAsync(DockerDigest digest);
        Task<IEnumerable<DockerDigest>> ListManifestsAsync();
    }
}
