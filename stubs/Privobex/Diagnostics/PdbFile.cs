// Stand-in for the framework's PDB reader (Privobex.Diagnostics.PdbFile): reads the Guid, Age and
// Signature that tie a PDB to its assembly, from a Windows (MSF 7.00) or a portable PDB.
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Privobex.Diagnostics
{
    public sealed class PdbFile : IDisposable
    {
        private static readonly byte[] MsfMagic = Encoding.ASCII.GetBytes("Microsoft C/C++ MSF 7.00\r\n\x1a" + "DS\0\0\0");
        private readonly Stream stream;
        private readonly bool leaveOpen;

        /// <param name="stream">PDB file contents.</param>
        /// <param name="leaveOpen">True to leave the stream open when this instance is disposed.</param>
        /// <param name="readSourceFiles">Source file lists are not read by this stand-in.</param>
        public PdbFile(Stream stream, bool leaveOpen, bool readSourceFiles)
        {
            this.stream = stream ?? throw new ArgumentNullException(nameof(stream));
            this.leaveOpen = leaveOpen;

            var data = new MemoryStream();
            stream.CopyTo(data);
            var bytes = data.ToArray();

            if (bytes.Length > MsfMagic.Length && bytes.Take(MsfMagic.Length).SequenceEqual(MsfMagic))
                this.ReadMsf(bytes);
            else if (bytes.Length > 16 && BitConverter.ToUInt32(bytes, 0) == 0x424A5342) // "BSJB"
                this.ReadPortable(bytes);
            else
                throw new InvalidDataException("Not a PDB file.");
        }

        public Guid Guid { get; private set; }
        public uint Age { get; private set; }
        public uint Signature { get; private set; }

        public void Dispose()
        {
            if (!this.leaveOpen)
                this.stream.Dispose();
        }

        private void ReadMsf(byte[] bytes)
        {
            int blockSize = BitConverter.ToInt32(bytes, 32);
            int directorySize = BitConverter.ToInt32(bytes, 44);
            int blockMap = BitConverter.ToInt32(bytes, 52) * blockSize;

            var directory = new byte[directorySize];
            for (int i = 0; i * blockSize < directorySize; i++)
                Buffer.BlockCopy(bytes, BitConverter.ToInt32(bytes, blockMap + i * 4) * blockSize, directory, i * blockSize, Math.Min(blockSize, directorySize - i * blockSize));

            // directory: stream count, stream sizes, then each stream's block numbers
            int streamCount = BitConverter.ToInt32(directory, 0);
            int stream0Size = BitConverter.ToInt32(directory, 4);
            int stream0Blocks = stream0Size > 0 ? (stream0Size + blockSize - 1) / blockSize : 0;
            int infoBlock = BitConverter.ToInt32(directory, 4 + streamCount * 4 + stream0Blocks * 4);

            // PDB info stream (1): version, signature, age, guid
            int offset = infoBlock * blockSize;
            this.Signature = BitConverter.ToUInt32(bytes, offset + 4);
            this.Age = BitConverter.ToUInt32(bytes, offset + 8);
            this.Guid = new Guid(bytes.Skip(offset + 12).Take(16).ToArray());
        }
        private void ReadPortable(byte[] bytes)
        {
            // metadata root: signature, versions, reserved, version string, flags, stream headers
            int versionLength = BitConverter.ToInt32(bytes, 12);
            int position = 16 + versionLength + 2;
            int streams = BitConverter.ToUInt16(bytes, position);
            position += 2;

            for (int i = 0; i < streams; i++)
            {
                int offset = BitConverter.ToInt32(bytes, position);
                int nameStart = position + 8;
                int nameEnd = Array.IndexOf(bytes, (byte)0, nameStart);
                var name = Encoding.ASCII.GetString(bytes, nameStart, nameEnd - nameStart);
                position = nameStart + ((nameEnd - nameStart + 4) & ~3);

                if (name == "#Pdb")
                {
                    // PDB id: the Guid followed by a 4-byte stamp; portable PDBs always have age 1
                    this.Guid = new Guid(bytes.Skip(offset).Take(16).ToArray());
                    this.Signature = BitConverter.ToUInt32(bytes, offset + 16);
                    this.Age = 1;
                    return;
                }
            }

            throw new InvalidDataException("The portable PDB has no #Pdb stream.");
        }
    }
}
