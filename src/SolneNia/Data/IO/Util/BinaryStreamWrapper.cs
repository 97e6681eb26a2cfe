/*
 * Reads and writes binary values at the stream's current position, which each call advances. Every
 * multi-byte number goes through BinaryPrimitives in the order held by ByteOrder, unless a call
 * takes its own order. ReadCount and WritePascalString switch ByteOrder for one count and restore
 * it in a finally block. Floats are stored as their integer bits, so they follow the same byte
 * order as integers. Strings use CharacterEncoding unless a call passes an encoding or asks for
 * 16-bit characters.
 */
using System;
using System.Buffers.Binary;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;

namespace SolneNia.Data.IO.Util
{
	/// <summary>
	/// Reads and writes numbers, strings and colours at the position of a stream, in the chosen
	/// byte order. It holds no state of its own but the stream, so wrappers over one stream can
	/// come and go freely.
	/// </summary>
	public class BinaryStreamWrapper
	{
		/// <summary>
		/// Little-endian unless an order is given.
		/// </summary>
		public BinaryStreamWrapper(Stream stream) : this(stream, ByteOrder.LittleEndian) { }

		public BinaryStreamWrapper(Stream stream, ByteOrder order)
		{
			BaseStream = stream;
			ByteOrder = order;
		}

		public Stream BaseStream { get; }

		public ByteOrder ByteOrder { get; set; }

		/// <summary>
		/// The encoding of strings read and written by length or up to a NUL.
		/// </summary>
		public Encoding CharacterEncoding { get; set; } = Encoding.UTF8;

		bool Big => ByteOrder == ByteOrder.BigEndian;

		#region Reading

		/// <summary>
		/// Stream.Read may return fewer bytes than asked, so it loops until the buffer is full. A
		/// return of 0 throws EndOfStreamException, so a partly filled buffer is never returned. A
		/// count of 0 returns an empty array without reading.
		/// </summary>
		public byte[] ReadBytes(int count)
		{
			var buffer = new byte[count];
			int read = 0;
			while (read < count)
			{
				int n = BaseStream.Read(buffer, read, count - read);
				if (n == 0)
					throw new EndOfStreamException();
				read += n;
			}
			return buffer;
		}

		/// <summary>
		/// The array converts to a span for BinaryPrimitives.
		/// </summary>
		Span<byte> Next(int count) => ReadBytes(count);

		public byte ReadByte()
		{
			int b = BaseStream.ReadByte();
			if (b < 0)
				throw new EndOfStreamException();
			return (byte)b;
		}

		public sbyte ReadSByte() => (sbyte)ReadByte();
		public bool ReadBoolean() => ReadByte() != 0;
		/// <summary>
		/// The bytes 01 02 give 0x0201 little-endian and 0x0102 big-endian.
		/// </summary>
		public ushort ReadUInt16() => Big ? BinaryPrimitives.ReadUInt16BigEndian(Next(2)) : BinaryPrimitives.ReadUInt16LittleEndian(Next(2));
		/// <summary>
		/// Signed reads reinterpret the unsigned bits: 0xFFFF becomes -1.
		/// </summary>
		public short ReadInt16() => (short)ReadUInt16();
		public uint ReadUInt32() => Big ? BinaryPrimitives.ReadUInt32BigEndian(Next(4)) : BinaryPrimitives.ReadUInt32LittleEndian(Next(4));
		public int ReadInt32() => (int)ReadUInt32();
		/// <summary>
		/// Uses the given order for this read only and leaves ByteOrder unchanged.
		/// </summary>
		public uint ReadUInt32(ByteOrder order) => order == ByteOrder.BigEndian ? BinaryPrimitives.ReadUInt32BigEndian(Next(4)) : BinaryPrimitives.ReadUInt32LittleEndian(Next(4));
		public int ReadInt32(ByteOrder order) => (int)ReadUInt32(order);
		public ulong ReadUInt64() => Big ? BinaryPrimitives.ReadUInt64BigEndian(Next(8)) : BinaryPrimitives.ReadUInt64LittleEndian(Next(8));
		public long ReadInt64() => (long)ReadUInt64();
		public float ReadFloat() => BitConverter.Int32BitsToSingle(ReadInt32());
		public float ReadSingle() => ReadFloat();
		public double ReadDouble() => BitConverter.Int64BitsToDouble(ReadInt64());
		/// <summary>
		/// 0x3C00 reads as 1.0.
		/// </summary>
		public float ReadFloat16() => (float)BitConverter.UInt16BitsToHalf(ReadUInt16());

		public void Read(out byte value) => value = ReadByte();
		public void Read(out sbyte value) => value = ReadSByte();
		public void Read(out bool value) => value = ReadBoolean();
		public void Read(out ushort value) => value = ReadUInt16();
		public void Read(out short value) => value = ReadInt16();
		public void Read(out uint value) => value = ReadUInt32();
		public void Read(out int value) => value = ReadInt32();
		public void Read(out ulong value) => value = ReadUInt64();
		public void Read(out long value) => value = ReadInt64();
		public void Read(out float value) => value = ReadFloat();
		public void Read(out double value) => value = ReadDouble();

		/// <summary>
		/// A colour stored as the bytes B, G, R, A.
		/// </summary>
		public Color ReadColor()
		{
			var b = ReadBytes(4);
			// Color.FromArgb takes A, R, G, B, so the stored B, G, R, A bytes are passed in
			// reverse.
			return Color.FromArgb(b[3], b[2], b[1], b[0]);
		}

		/// <summary>
		/// Reads a count of bytes and gives them as hex digits, two a byte.
		/// </summary>
		public string ReadHex(int count) => Convert.ToHexString(ReadBytes(count));

		public string ReadString(StringType type)
		{
			switch (type)
			{
				case StringType.Pascal32:
					// The 32-bit count is read in the current ByteOrder, as WriteString writes it.
					return CharacterEncoding.GetString(ReadBytes(ReadInt32()));
				case StringType.ZeroDelimited:
					var bytes = new MemoryStream();
					// The NUL is consumed but not kept; reaching the end of the stream before a
					// NUL throws.
					for (byte b = ReadByte(); b != 0; b = ReadByte())
						bytes.WriteByte(b);
					return CharacterEncoding.GetString(bytes.ToArray());
				default:
					throw new ArgumentOutOfRangeException(nameof(type));
			}
		}

		/// <summary>
		/// A string after its byte count; size is the count's width in bits (8, 16, 32 or 64).
		/// </summary>
		public string ReadPascalString(int size, Encoding encoding = null, ByteOrder? order = null)
		{
			var count = ReadCount(size, order);
			return (encoding ?? CharacterEncoding).GetString(ReadBytes((int)count));
		}

		/// <summary>
		/// A string in a field of a fixed number of characters of charSize bits each, padded with
		/// NULs.
		/// </summary>
		public string ReadFixedString(int length, int charSize, ByteOrder order)
		{
			// The field is length × charSize / 8 bytes: 32 characters of 16 bits take 64 bytes.
			// The text is cut at its first NUL.
			var bytes = ReadBytes(length * charSize / 8);
			var text = TextEncoding(charSize, order).GetString(bytes);
			int end = text.IndexOf('\0');
			return end < 0 ? text : text.Substring(0, end);
		}

		ulong ReadCount(int size, ByteOrder? order)
		{
			// The order is restored in finally, so an invalid size or an end of stream leaves the
			// wrapper as it was. An invalid size throws before any byte is read.
			var saved = ByteOrder;
			ByteOrder = order ?? saved;
			try
			{
				switch (size)
				{
					case 8: return ReadByte();
					case 16: return ReadUInt16();
					case 32: return ReadUInt32();
					case 64: return ReadUInt64();
					default: throw new ArgumentException("Invalid bit size for string length!");
				}
			}
			finally
			{
				ByteOrder = saved;
			}
		}

		#endregion

		#region Writing

		public void Write(byte[] value) => BaseStream.Write(value, 0, value.Length);
		public void Write(byte value) => BaseStream.WriteByte(value);
		public void Write(sbyte value) => Write((byte)value);
		public void Write(bool value) => Write((byte)(value ? 1 : 0));

		public void Write(ushort value)
		{
			// The stack buffer avoids an allocation for each number.
			Span<byte> b = stackalloc byte[2];
			if (Big) BinaryPrimitives.WriteUInt16BigEndian(b, value); else BinaryPrimitives.WriteUInt16LittleEndian(b, value);
			BaseStream.Write(b);
		}

		public void Write(uint value)
		{
			Span<byte> b = stackalloc byte[4];
			if (Big) BinaryPrimitives.WriteUInt32BigEndian(b, value); else BinaryPrimitives.WriteUInt32LittleEndian(b, value);
			BaseStream.Write(b);
		}

		public void Write(ulong value)
		{
			Span<byte> b = stackalloc byte[8];
			if (Big) BinaryPrimitives.WriteUInt64BigEndian(b, value); else BinaryPrimitives.WriteUInt64LittleEndian(b, value);
			BaseStream.Write(b);
		}

		public void Write(short value) => Write((ushort)value);
		public void Write(int value) => Write((uint)value);
		public void Write(int value, ByteOrder order) => Write((uint)value, order);

		public void Write(uint value, ByteOrder order)
		{
			Span<byte> b = stackalloc byte[4];
			if (order == ByteOrder.BigEndian) BinaryPrimitives.WriteUInt32BigEndian(b, value); else BinaryPrimitives.WriteUInt32LittleEndian(b, value);
			BaseStream.Write(b);
		}
		public void Write(long value) => Write((ulong)value);
		/// <summary>
		/// Written as integer bits in ByteOrder, which is how ReadFloat reads them back.
		/// </summary>
		public void Write(float value) => Write(BitConverter.SingleToInt32Bits(value));
		public void Write(double value) => Write(BitConverter.DoubleToInt64Bits(value));
		/// <summary>
		/// The cast to Half rounds to the nearest half value; values beyond its range become
		/// infinity.
		/// </summary>
		public void WriteFloat16(float value) => Write(BitConverter.HalfToUInt16Bits((Half)value));

		/// <summary>
		/// Writes a colour as the bytes B, G, R, A, the way <see cref="ReadColor"/> reads it.
		/// </summary>
		public void Write(Color value) => Write(new[] { value.B, value.G, value.R, value.A });

		public void WriteHex(string hex) => Write(Convert.FromHexString(hex));

		public void WriteString(string value, StringType type)
		{
			// Null is written as empty: a count of 0 for Pascal32, a single NUL for ZeroDelimited.
			var bytes = CharacterEncoding.GetBytes(value ?? string.Empty);
			switch (type)
			{
				case StringType.Pascal32:
					Write(bytes.Length);
					Write(bytes);
					break;
				case StringType.ZeroDelimited:
					Write(bytes);
					Write((byte)0);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(type));
			}
		}

		/// <summary>
		/// The byte count has to fit in size bits, since each cast keeps only the low bits (300 at
		/// size 8 is written as 44). The order is restored before the text, which does not depend
		/// on it.
		/// </summary>
		public void WritePascalString(string value, int size, Encoding encoding = null, ByteOrder? order = null)
		{
			var bytes = (encoding ?? CharacterEncoding).GetBytes(value ?? string.Empty);
			var saved = ByteOrder;
			ByteOrder = order ?? saved;
			try
			{
				switch (size)
				{
					case 8: Write((byte)bytes.Length); break;
					case 16: Write((ushort)bytes.Length); break;
					case 32: Write((uint)bytes.Length); break;
					case 64: Write((ulong)bytes.Length); break;
					default: throw new ArgumentException("Invalid bit size for string length!");
				}
			}
			finally
			{
				ByteOrder = saved;
			}
			Write(bytes);
		}

		public void WriteFixedString(string value, int length, int charSize, ByteOrder order)
		{
			// The field starts zeroed, so shorter text is padded with the NULs that
			// ReadFixedString strips, and longer text is cut to the field.
			var field = new byte[length * charSize / 8];
			var bytes = TextEncoding(charSize, order).GetBytes(value ?? string.Empty);
			Array.Copy(bytes, field, Math.Min(bytes.Length, field.Length));
			Write(field);
		}

		/// <summary>
		/// Writes the byte count as a 7-bit varint, low group first, then the text; the counterpart
		/// of BinaryReadWriteExt.Read7BitString.
		/// </summary>
		public void Write7BitString(string value, Encoding encoding, ByteOrder order)
		{
			var bytes = encoding.GetBytes(value ?? string.Empty);
			uint count = (uint)bytes.Length;
			// Seven bits per byte, with the high bit set while more follow. For 300 bytes this
			// writes 0xAC and then 0x02.
			while (count >= 0x80)
			{
				Write((byte)(count | 0x80));
				count >>= 7;
			}
			Write((byte)count);
			Write(bytes);
		}

		#endregion

		/// <summary>
		/// 8-bit characters use CharacterEncoding. 16-bit characters use UTF-16 in the given order.
		/// Any other size throws.
		/// </summary>
		Encoding TextEncoding(int charSize, ByteOrder order)
		{
			switch (charSize)
			{
				case 8: return CharacterEncoding;
				case 16: return order == ByteOrder.BigEndian ? Encoding.BigEndianUnicode : Encoding.Unicode;
				default: throw new ArgumentException("Invalid character size!");
			}
		}
	}
}
