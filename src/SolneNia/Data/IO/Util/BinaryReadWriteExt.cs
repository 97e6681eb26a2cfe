/*
 * Extension helpers read and write binary data through BinaryStreamWrapper and BinaryReader. They
 * cover lists with a count prefix, strings with several length encodings, BGRA colors, resource
 * keys in three field orders and enum flag bits. Every list overload passes an element delegate to
 * one of the two generic delegate-taking methods, which handle the count prefix and the item loop.
 * StreamPtr reserves a 4-byte offset slot and remembers where it is. It is created by BeginRead or
 * BeginWrite, and End later either back-fills the slot or checks that reading stopped at the
 * stored target.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Util
{
	public static class BinaryReadWriteExt
	{
		public static void WriteList(this BinaryStreamWrapper s, List<uint> list, IntSize i = IntSize.DWORD, bool writeCount = true)
		{
			WriteList(s, list, (BinaryStreamWrapper x, uint y) => x.Write(y), i, writeCount);
		}

		public static void WriteList(this BinaryStreamWrapper s, List<ushort> list, IntSize i = IntSize.DWORD, bool writeCount = true)
		{
			WriteList(s, list, (BinaryStreamWrapper x, ushort y) => x.Write(y), i, writeCount);
		}

		public static void WriteList(this BinaryStreamWrapper s, List<byte> list, IntSize i = IntSize.DWORD, bool writeCount = true)
		{
			WriteList(s, list, (BinaryStreamWrapper x, byte y) => x.Write(y), i, writeCount);
		}

		public static void WriteList<T>(this BinaryStreamWrapper s, List<T> list, IntSize i = IntSize.DWORD, bool writeCount = true) where T : class, ISerializable, new()
		{
			WriteList(s, list, delegate(BinaryStreamWrapper x, T y)
			{
				// The item writes to the underlying stream, not through the wrapper, so anything
				// buffered in the wrapper is not involved.
				y.Write(x.BaseStream);
			}, i, writeCount);
		}

		public static void WriteList<T>(this BinaryStreamWrapper s, List<T> list, Action<BinaryStreamWrapper, T> writeFunc, IntSize i = IntSize.DWORD, bool writeCount = true)
		{
			// The count is cast to the chosen width, so 300 items with IntSize.BYTE store 44 (300
			// mod 256) while all 300 items still follow; a value matching no case writes no count
			// at all.
			if (writeCount)
			{
				switch (i)
				{
				case IntSize.DWORD:
					s.Write((uint)list.Count);
					break;
				case IntSize.BYTE:
					s.Write((byte)list.Count);
					break;
				case IntSize.WORD:
					s.Write((ushort)list.Count);
					break;
				case IntSize.QWORD:
					s.Write((ulong)list.Count);
					break;
				}
			}
			// With writeCount false only the items are written, so the reader must supply the
			// count through ReadList's count argument.
			foreach (T item in list)
			{
				writeFunc(s, item);
			}
		}

		public static void ReadList(this BinaryStreamWrapper s, List<uint> list, IntSize i = IntSize.DWORD, ulong? count = null)
		{
			s.ReadList(list, (BinaryStreamWrapper x) => x.ReadUInt32(), i, count);
		}

		public static void ReadList(this BinaryStreamWrapper s, List<ushort> list, IntSize i = IntSize.DWORD, ulong? count = null)
		{
			s.ReadList(list, (BinaryStreamWrapper x) => x.ReadUInt16(), i, count);
		}

		public static void ReadList(this BinaryStreamWrapper s, List<byte> list, IntSize i = IntSize.DWORD, ulong? count = null)
		{
			s.ReadList(list, (BinaryStreamWrapper x) => x.ReadByte(), i, count);
		}

		public static void ReadList<T>(this BinaryStreamWrapper s, List<T> list, IntSize i = IntSize.DWORD, ulong? count = null) where T : class, ISerializable, new()
		{
			s.ReadList(list, delegate(BinaryStreamWrapper x)
			{
				// Each element is built with its parameterless constructor and then fills itself
				// from the raw base stream.
				T t = new T();
				t.Read(x.BaseStream);
				return t;
			}, i, count);
		}

		public static void ReadList<T>(this BinaryStreamWrapper s, List<T> list, Func<BinaryStreamWrapper, T> readFunc, IntSize i = IntSize.DWORD, ulong? count = null)
		{
			// An explicit count skips reading any prefix, pairing with WriteList(writeCount:
			// false); the IntSize argument is then ignored.
			ulong itemCount = count ?? 0;
			if (!count.HasValue)
			{
				switch (i)
				{
				case IntSize.DWORD:
					itemCount = s.ReadUInt32();
					break;
				case IntSize.BYTE:
					itemCount = s.ReadByte();
					break;
				case IntSize.WORD:
					itemCount = s.ReadUInt16();
					break;
				case IntSize.QWORD:
					itemCount = s.ReadUInt64();
					break;
				}
			}
			// Clearing happens after the prefix is read and replaces earlier contents rather than
			// appending; a count of 0 leaves the list empty.
			list.Clear();
			for (ulong index = 0uL; index < itemCount; index++)
			{
				list.Add(readFunc(s));
			}
		}

		public static string ReadChars(this BinaryStreamWrapper r, int count)
		{
			// The count is in bytes, not characters, and decoding uses the wrapper's
			// CharacterEncoding while WriteChars always encodes ASCII, so non-ASCII text written
			// here reads back as '?'.
			byte[] bytes = r.ReadBytes(count);
			return r.CharacterEncoding.GetString(bytes);
		}

		public static void WriteChars(this BinaryStreamWrapper r, string c)
		{
			byte[] bytes = System.Text.Encoding.ASCII.GetBytes(c);
			r.Write(bytes);
		}

		public static string Read7BitString(this BinaryReader r, System.Text.Encoding? encoding = null)
		{
			if (encoding == null)
			{
				encoding = System.Text.Encoding.BigEndianUnicode;
			}
			// Each length byte supplies 7 low bits, least significant group first, and a set high
			// bit means another byte follows; bytes 0x96 0x01 give 0x16 | (1 << 7) = 150.
			int length = 0;
			int shift = 0;
			// At most five bytes are consumed, since shift reaches 35 after the fifth.
			while (shift != 35)
			{
				byte b = r.ReadByte();
				length |= (b & 0x7F) << shift;
				shift += 7;
				if ((b & 0x80) == 0)
				{
					break;
				}
			}
			// The length counts bytes, so with the default UTF-16 big-endian encoding 150 bytes
			// decode to 75 characters.
			byte[] bytes = r.ReadBytes(length);
			return encoding!.GetString(bytes);
		}

		public static string ReadPascalString(this BinaryReader r, int size, System.Text.Encoding encoding, ByteOrder order)
		{
			ulong length = 0uL;
			// size is the bit width of the length prefix; the prefix is read in the reader's own
			// byte order and counts bytes, not characters.
			switch (size)
			{
			case 8:
				length = r.ReadByte();
				break;
			case 16:
				length = r.ReadUInt16();
				break;
			case 32:
				length = r.ReadUInt32();
				break;
			case 64:
				length = r.ReadUInt64();
				break;
			default:
				throw new ArgumentException("Invalid bit size for string length!");
			}
			return encoding.GetString(r.ReadBytes((int)length));
		}

		public static string ReadZDString(this BinaryReader br, System.Text.Encoding encoding, ByteOrder order)
		{
			string text = string.Empty;
			// Characters are decoded with the reader's own encoding until a '\0', which is
			// consumed but not included in the result.
			for (char c = br.ReadChar(); c != '\0'; c = br.ReadChar())
			{
				text += c;
			}
			return text;
		}

		public static Color ReadColor(this BinaryReader r)
		{
			// Stored order is B, G, R, A, so bytes 10 20 30 FF produce an opaque color with red
			// 0x30, green 0x20 and blue 0x10.
			byte blue = r.ReadByte();
			byte green = r.ReadByte();
			byte red = r.ReadByte();
			byte a = r.ReadByte();
			return Color.FromArgb(a, red, green, blue);
		}

		public static void ReadTGI(this BinaryStreamWrapper s, IResourceKey key)
		{
			// The TGI layout is 16 bytes: 4-byte Type, 4-byte Group, then 8-byte Instance; the ITG
			// and IGT pairs below put Instance first, and each Read mirrors its Write.
			key.Type = s.ReadUInt32();
			key.Group = s.ReadUInt32();
			key.Instance = s.ReadUInt64();
		}

		public static void WriteTGI(this BinaryStreamWrapper s, IResourceKey key)
		{
			s.Write(key.Type);
			s.Write(key.Group);
			s.Write(key.Instance);
		}

		public static void ReadITG(this BinaryStreamWrapper s, IResourceKey key)
		{
			key.Instance = s.ReadUInt64();
			key.Type = s.ReadUInt32();
			key.Group = s.ReadUInt32();
		}

		public static void WriteITG(this BinaryStreamWrapper s, IResourceKey key)
		{
			s.Write(key.Instance);
			s.Write(key.Type);
			s.Write(key.Group);
		}

		public static void ReadIGT(this BinaryStreamWrapper s, IResourceKey key)
		{
			key.Instance = s.ReadUInt64();
			key.Group = s.ReadUInt32();
			key.Type = s.ReadUInt32();
		}

		public static void WriteIGT(this BinaryStreamWrapper s, IResourceKey key)
		{
			s.Write(key.Instance);
			s.Write(key.Group);
			s.Write(key.Type);
		}
	}
	public static class BinaryStreamWrapperExt
	{
		/// <summary>
		/// This uses the same 16-byte ITG layout as BinaryReadWriteExt.ReadITG, but is called on
		/// the key instead of the stream.
		/// </summary>
		public static void ReadITG(this IResourceKey key, BinaryStreamWrapper s)
		{
			key.Instance = s.ReadUInt64();
			key.Type = s.ReadUInt32();
			key.Group = s.ReadUInt32();
		}

		public static void WriteITG(this IResourceKey key, BinaryStreamWrapper s)
		{
			s.Write(key.Instance);
			s.Write(key.Type);
			s.Write(key.Group);
		}
	}
	public static class EnumExtensions
	{
		/// <summary>
		/// Returns true if any bit of flag is set in e, not all of them: for e 0b0100 and flag
		/// 0b0110 the result is true.
		/// </summary>
		public static bool FlagSet<T>(this T e, T flag) where T : struct, IConvertible
		{
			ulong bits = Convert.ToUInt64(flag);
			return e.FlagSet(bits);
		}

		public static bool FlagSet<T>(this T e, ulong flag) where T : struct, IConvertible
		{
			// A flag of 0 always gives false.
			return (Convert.ToUInt64(e) & flag) != 0L;
		}

		/// <summary>
		/// Returns the raw bits with the given bits set or cleared, so the caller casts back.
		/// </summary>
		public static ulong FlagSet<T>(this T e, ulong flag, bool value) where T : struct, IConvertible
		{
			ulong bits = Convert.ToUInt64(e);
			// For bits 0b1010, flag 0b0010 and value false the result is 0b1000.
			return value ? bits | flag : bits & ~flag;
		}

		/// <summary>
		/// Returns the enum with the flag set or cleared; other bits, named or not, are kept.
		/// </summary>
		public static T FlagSet<T>(this T e, T flag, bool value) where T : struct, IConvertible
		{
			ulong bits = Convert.ToUInt64(e);
			ulong flagBits = Convert.ToUInt64(flag);
			if (value)
			{
				bits |= flagBits;
			}
			else
			{
				bits &= ~flagBits;
			}
			// Enum.ToObject builds T from the raw bits even when the combination has no named
			// member.
			return (T)Enum.ToObject(typeof(T), bits);
		}
	}
	public class StreamPtr
	{
		/// <summary>
		/// This is the stream position the offset slot is tied to; relative offsets are measured
		/// from here.
		/// </summary>
		private long pointer;

		private long offset = -1L;

		private StreamPtrMode mode;

		private System.IO.Stream stream;

		private bool relative;

		/// <summary>
		/// after only changes the value stored on write, where 4 is subtracted; reading ignores it.
		/// </summary>
		private bool after;

		private StreamPtr(long pointer, long offset, StreamPtrMode mode, System.IO.Stream stream, bool relative, bool after)
		{
			this.pointer = pointer;
			this.offset = offset;
			this.mode = mode;
			this.stream = stream;
			this.relative = relative;
			this.after = after;
		}

		public static StreamPtr BeginRead(System.IO.Stream stream, bool relative = false, bool offset_start = false, bool after = false)
		{
			BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
			long offset;
			long pointer;
			// With offset_start the anchor is the position just past the 4-byte slot; otherwise it
			// is the slot's own start.
			if (offset_start)
			{
				offset = binaryStreamWrapper.ReadUInt32();
				pointer = binaryStreamWrapper.BaseStream.Position;
			}
			else
			{
				pointer = binaryStreamWrapper.BaseStream.Position;
				offset = binaryStreamWrapper.ReadUInt32();
			}
			return new StreamPtr(pointer, offset, StreamPtrMode.Read, binaryStreamWrapper.BaseStream, relative, after);
		}

		public static StreamPtr BeginWrite(System.IO.Stream stream, bool relative = false, bool after = false)
		{
			BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
			// The slot starts as zero and keeps that value until End back-fills it.
			StreamPtr result = new StreamPtr(stream.Position, 0L, StreamPtrMode.Write, stream, relative, after);
			binaryStreamWrapper.Write(0);
			return result;
		}

		public void SeekPtr()
		{
			stream.Seek(pointer, System.IO.SeekOrigin.Begin);
		}

		public bool SeekData()
		{
			// For a relative pointer, 0x20 stored at a slot anchored at 0x100 seeks to 0x120.
			long target = offset;
			if (relative)
			{
				if (offset < 0)
				{
					return false;
				}
				target += pointer;
			}
			stream.Seek(target, System.IO.SeekOrigin.Begin);
			return true;
		}

		public bool End()
		{
			BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
			if (mode == StreamPtrMode.Write)
			{
				// Write mode: with the anchor at 0x10, the stream at 0x40 and both relative and
				// after set, 0x40 - 0x10 - 4 = 0x2C is stored. The stream then returns to 0x40 so
				// writing can continue.
				offset = stream.Position;
				long stored = offset;
				if (relative)
				{
					stored -= pointer;
				}
				if (after)
				{
					stored -= 4;
				}
				stream.Seek(pointer, System.IO.SeekOrigin.Begin);
				binaryStreamWrapper.Write((uint)stored);
				stream.Seek(offset, System.IO.SeekOrigin.Begin);
				return true;
			}
			if (mode == StreamPtrMode.Read)
			{
				long target = offset;
				if (relative)
				{
					if (offset < 0)
					{
						return false;
					}
					target += pointer;
				}
				// Read mode requires the caller to have consumed the data exactly up to the
				// target; any other position throws.
				if (stream.Position != target)
				{
					throw new InvalidDataException(string.Format("Bad offset: Expected {0:X8} but got {1:X8}", target, stream.Position));
				}
				return true;
			}
			throw new InvalidOperationException("Invalid mode: " + mode);
		}

		public long AbsoluteOffset()
		{
			// This is the same target SeekData uses, computed without moving the stream.
			long target = offset;
			if (relative)
			{
				if (offset < 0)
				{
					return -1L;
				}
				target += pointer;
			}
			return target;
		}
	}
}
