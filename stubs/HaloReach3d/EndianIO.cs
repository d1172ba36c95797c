// Stand-in for the HaloReach3d library's IO classes, which can't be had: only the members that
// AscendedPatch calls. An EndianIO opens a file, making it when it does not exist, and writes
// int32s in the byte order it was given. Closing one that was never opened does nothing.
using System;
using System.IO;

namespace HaloReach3d.IO
{
    public enum EndianType
    {
        BigEndian,
        LittleEndian
    }

    public class EndianIO
    {
        private readonly string path;
        private readonly EndianType endianType;

        public Stream Stream;
        public BinaryReader In;
        public EndianWriter Out;

        public EndianIO(string path, EndianType endianType)
        {
            this.path = path;
            this.endianType = endianType;
        }

        public void Open()
        {
            Stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            In = new BinaryReader(Stream);
            Out = new EndianWriter(Stream, endianType);
        }

        public void Close()
        {
            Stream?.Close();
        }
    }

    public class EndianWriter : BinaryWriter
    {
        private readonly EndianType endianType;

        public EndianWriter(Stream stream, EndianType endianType) : base(stream)
        {
            this.endianType = endianType;
        }

        public override void Write(int value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            if (BitConverter.IsLittleEndian != (endianType == EndianType.LittleEndian))
                Array.Reverse(bytes);
            base.Write(bytes);
        }
    }
}
