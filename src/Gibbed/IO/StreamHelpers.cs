using System;
using System.Buffers.Binary;
using System.IO;

namespace Gibbed.IO
{
    /// <summary>
    /// Reads and writes values straight on a stream, little-endian unless told otherwise.
    /// </summary>
    public static class StreamHelpers
    {
        public static uint ReadValueU32(this Stream stream, Endian endian = Endian.Little)
        {
            var b = stream.ReadBytes(4);
            return endian == Endian.Little ? BinaryPrimitives.ReadUInt32LittleEndian(b) : BinaryPrimitives.ReadUInt32BigEndian(b);
        }

        public static void WriteValueU32(this Stream stream, uint value, Endian endian = Endian.Little)
        {
            var b = new byte[4];
            if (endian == Endian.Little)
                BinaryPrimitives.WriteUInt32LittleEndian(b, value);
            else
                BinaryPrimitives.WriteUInt32BigEndian(b, value);
            stream.Write(b, 0, 4);
        }

        /// <summary>
        /// Throws EndOfStreamException when fewer bytes are left.
        /// </summary>
        public static byte[] ReadBytes(this Stream stream, int length)
        {
            var b = new byte[length];
            stream.ReadExactly(b);
            return b;
        }

        public static byte[] ReadBytes(this Stream stream, uint length)
        {
            return stream.ReadBytes((int)length);
        }

        /// <summary>
        /// The value with its byte order reversed.
        /// </summary>
        public static uint Swap(this uint value)
        {
            return BinaryPrimitives.ReverseEndianness(value);
        }
    }
}
