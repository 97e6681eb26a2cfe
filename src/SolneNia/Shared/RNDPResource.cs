/*
 * Reads and writes a tagged, versioned resource made of one byte value and three lists of small
 * fixed-size records. The header holds the tag, a 32-bit version, U1 and the three list counts as
 * one byte each; the three list bodies follow in L1, L2, L3 order. Item1 records are two floats (8
 * bytes), Item2 records two signed bytes and a 16-bit value (4 bytes), and Item3 records two
 * signed bytes (2 bytes).
 */
using System;
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

public class RNDPResource : LinkedResource, IVersionResource
{
	public static uint Type = 0x9917EACD;

	private uint version;

	private byte u1;
	private List<Item1> l1;

	private List<Item2> l2;

	private List<Item3> l3;

	public RNDPResource(IResourceKey key) : base(key)
	{
		// A new resource starts at version 2, the value ReadData passes to CheckVersion.
		Version = 2;
		L1 = [];
		L2 = [];
		L3 = [];
	}

	public RNDPResource() : this(new ResourceKey(Type))
	{
	}

	protected override string Tag => "RNDP";

	public uint Version
	{
		get => version;
		set
		{
			if (version == value) return;

			version = value;
			IsChanged = true;
			OnPropertyChanged(nameof(Version));
		}
	}

	public byte U1
	{
		get => u1;
		set
		{
			if (u1 == value) return;

			u1 = value;
			IsChanged = true;
			OnPropertyChanged(nameof(U1));
		}
	}

	public List<Item1> L1
	{
		get => l1;
		set
		{
			// Equals compares list references here, so assigning the same list raises no notice,
			// while a different list with equal items does.
			if (Equals(L1, value)) return;

			l1 = value;
			IsChanged = true;
			OnPropertyChanged(nameof(L1));
		}
	}

	public List<Item2> L2
	{
		get => l2;
		set
		{
			if (Equals(L2, value)) return;

			l2 = value;
			IsChanged = true;
			OnPropertyChanged(nameof(L2));
		}
	}

	public List<Item3> L3
	{
		get => l3;
		set
		{
			if (Equals(L3, value)) return;

			l3 = value;
			IsChanged = true;
			OnPropertyChanged(nameof(L3));
		}
	}

	public override void ReadData(Stream stream, IReferenceList references)
	{
		var data = new BinaryStreamWrapper(stream);
		ReadTag(stream);

		Version = data.ReadUInt32();
		this.CheckVersion(2);

		U1 = data.ReadByte();
		// All three counts are read before any list body and passed to ReadList, so WriteData must
		// emit them in the same place and order.
		byte n1 = data.ReadByte();
		byte n2 = data.ReadByte();
		byte n3 = data.ReadByte();

		data.ReadList(L1, IntSize.DWORD, n1);
		data.ReadList(L2, IntSize.DWORD, n2);
		data.ReadList(L3, IntSize.DWORD, n3);
	}

	public override void WriteData(Stream stream, IReferenceList references)
	{
		var data = new BinaryStreamWrapper(stream);
		WriteTag(stream);
		data.Write(Version);
		data.Write(U1);
		// Each count is stored in one byte, so the header can hold 0 to 255 items per list.
		data.Write((byte) L1.Count);
		data.Write((byte) L2.Count);
		data.Write((byte) L3.Count);
		data.WriteList(L1, IntSize.DWORD, false);
		data.WriteList(L2, IntSize.DWORD, false);
		data.WriteList(L3, IntSize.DWORD, false);
	}

	public class Item1 : Serializable
	{
		private float x;
		private float y;

		#region Overrides of Serializable

		public float X
		{
			get => x;
			set
			{
				if (x == value) return;

				x = value;
				IsChanged = true;
				OnPropertyChanged(nameof(X));
			}
		}

		public float Y
		{
			get => y;
			set
			{
				if (y == value) return;

				y = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Y));
			}
		}

		public override void Read(Stream stream)
		{
			var data = new BinaryStreamWrapper(stream);
			// Reading goes through the setters, so loading raises change notices and sets
			// IsChanged.
			X = data.ReadFloat();
			Y = data.ReadFloat();
		}

		public override void Write(Stream stream)
		{
			var data = new BinaryStreamWrapper(stream);
			data.Write(X);
			data.Write(Y);
		}

		#endregion
	}

	public class Item2 : Serializable
	{
		private sbyte x;
		private sbyte y;

		private ushort u;

		public sbyte X
		{
			get => x;
			set
			{
				if (x == value) return;

				x = value;
				IsChanged = true;
				OnPropertyChanged(nameof(X));
			}
		}

		public sbyte Y
		{
			get => y;
			set
			{
				if (y == value) return;

				y = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Y));
			}
		}

		public ushort U
		{
			get => u;
			set
			{
				if (u == value) return;

				u = value;
				IsChanged = true;
				OnPropertyChanged(nameof(U));
			}
		}

		#region Overrides of Serializable

		public override void Read(Stream stream)
		{
			var data = new BinaryStreamWrapper(stream);
			// Casting the raw byte to sbyte maps 128 to 255 onto -128 to -1; for example 255 reads
			// as -1.
			X = (sbyte) data.ReadByte();
			Y = (sbyte) data.ReadByte();
			U = data.ReadUInt16();
		}

		public override void Write(Stream stream)
		{
			var data = new BinaryStreamWrapper(stream);
			// The unchecked cast keeps negative values from throwing, so -1 is written back as 255
			// and the byte round-trips.
			data.Write(unchecked((byte) X));
			data.Write(unchecked((byte) Y));
			data.Write(U);
		}

		#endregion
	}

	public class Item3 : Serializable
	{
		private sbyte x;
		private sbyte y;

		public sbyte X
		{
			get => x;
			set
			{
				if (x == value) return;

				x = value;
				IsChanged = true;
				OnPropertyChanged(nameof(X));
			}
		}

		public sbyte Y
		{
			get => y;
			set
			{
				if (y == value) return;

				y = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Y));
			}
		}

		#region Overrides of Serializable

		public override void Read(Stream stream)
		{
			var data = new BinaryStreamWrapper(stream);
			// Uses the same byte-to-sbyte mapping as Item2, without the trailing 16-bit value.
			X = (sbyte) data.ReadByte();
			Y = (sbyte) data.ReadByte();
		}

		public override void Write(Stream stream)
		{
			var data = new BinaryStreamWrapper(stream);
			data.Write(unchecked((byte) X));
			data.Write(unchecked((byte) Y));
		}

		#endregion
	}
}
