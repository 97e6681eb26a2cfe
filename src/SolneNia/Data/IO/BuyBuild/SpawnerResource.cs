/*
 * Loads and saves a versioned binary record that takes its display name from its first tag and
 * holds a nested aural-properties block followed by a run of numeric fields. Read and Write walk
 * the stream in one fixed order: the version, the common block, the aural properties, then the
 * numeric fields. Two groups of those fields are present only when the version is 0x1A or higher.
 * Every property setter skips equal values and otherwise marks the object changed and raises a
 * change notice, and Read assigns through those setters.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;
using SolneNia.Data.IO.Tags;
using System.Linq;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild;

public class SpawnerResource : BuyBuildSwatchResource, IBuyBuildCatalogDefinitonResource
{
	/// <summary>
	/// Takes the first tag in the common block and removes every "Spawn_" substring from its text,
	/// not only a leading one, so a tag Spawn_Fish shows as Fish. With no tags, FirstOrDefault
	/// yields null and the base name is used.
	/// </summary>
	public override string DisplayName =>
		Common.Tags.Select(x => x.Tag.ToString().Replace("Spawn_", "")).FirstOrDefault() ??
		base.DisplayName;

	/// <summary>
	/// Resource type id placed in the key built by the parameterless constructor.
	/// </summary>
	public static uint Type = 0x48C28979;

	public SpawnerResource() : this(new ResourceKey(Type))
	{
	}

	public SpawnerResource(IResourceKey key) : base(key)
	{
		// Read fills this instance in place rather than creating a new one, so it must exist
		// before Read is called.
		AuralProperties = new AuralProperties();
	}

	private AuralProperties auralProperties;

	public AuralProperties AuralProperties
	{
		get { return auralProperties; }
		set
		{
			if (Equals(auralProperties, value)) return;
			auralProperties = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private ulong u1;

	public ulong U1
	{
		get => u1;
		set
		{
			if (u1 == value) return;
			u1 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private ulong u2;

	public ulong U2
	{
		get => u2;
		set
		{
			if (u2 == value) return;
			u2 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private ulong u3;

	public ulong U3
	{
		get => u3;
		set
		{
			if (u3 == value) return;
			u3 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private uint u4;

	public uint U4
	{
		get => u4;
		set
		{
			if (u4 == value) return;
			u4 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private byte u5;

	public byte U5
	{
		get => u5;
		set
		{
			if (u5 == value) return;
			u5 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private ulong i1;

	public ulong I1
	{
		get => i1;
		set
		{
			if (i1 == value) return;
			i1 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private byte u6;

	public byte U6
	{
		get => u6;
		set
		{
			if (u6 == value) return;
			u6 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private byte u7;

	public byte U7
	{
		get => u7;
		set
		{
			if (u7 == value) return;
			u7 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private uint u8;

	public uint U8
	{
		get => u8;
		set
		{
			if (u8 == value) return;
			u8 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private uint u9;

	public uint U9
	{
		get => u9;
		set
		{
			if (u9 == value) return;
			u9 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private uint x1;

	public uint X1
	{
		get => x1;
		set
		{
			if (x1 == value) return;
			x1 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private uint x2;

	public uint X2
	{
		get => x2;
		set
		{
			if (x2 == value) return;
			x2 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private uint x3;

	public uint X3
	{
		get => x3;
		set
		{
			if (x3 == value) return;
			x3 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private uint x4;

	public uint X4
	{
		get => x4;
		set
		{
			if (x4 == value) return;
			x4 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private uint x5;

	public uint X5
	{
		get => x5;
		set
		{
			if (x5 == value) return;
			x5 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private uint x6;

	public uint X6
	{
		get => x6;
		set
		{
			if (x6 == value) return;
			x6 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private uint x7;

	public uint X7
	{
		get => x7;
		set
		{
			if (x7 == value) return;
			x7 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}


	private byte u10;

	public byte U10
	{
		get => u10;
		set
		{
			if (u10 == value) return;
			u10 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private byte u11;

	public byte U11
	{
		get => u11;
		set
		{
			if (u11 == value) return;
			u11 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	private uint u12;

	public uint U12
	{
		get => u12;
		set
		{
			if (u12 == value) return;
			u12 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	/// <summary>
	/// Values are assigned through the setters, so loading any value that differs from the current
	/// one leaves IsChanged set to true.
	/// </summary>
	public override void Read(Stream stream)
	{
		BinaryStreamWrapper reader = new(stream);
		Version = reader.ReadUInt32();
		this.CheckVersion(0x1A);
		Common.Read(stream);

		// The aural block reads straight from the underlying stream between the common block and
		// U1. It must consume exactly its own bytes, or every field after it is read from the
		// wrong place.
		AuralProperties.Read(stream);
		U1 = reader.ReadUInt64();
		U2 = reader.ReadUInt64();
		U3 = reader.ReadUInt64();
		U4 = reader.ReadUInt32();
		U5 = reader.ReadByte();
		I1 = reader.ReadUInt64();
		// Versions below 0x1A carry neither this group nor the trailing one. In that case U6 to U9
		// and U10 to U12 keep their previous values, which are zero on a fresh object.
		if (Version >= 0x1a)
		{
			U6 = reader.ReadByte();
			U7 = reader.ReadByte();
			U8 = reader.ReadUInt32();
			U9 = reader.ReadUInt32();
		}


		X1 = reader.ReadUInt32();
		X2 = reader.ReadUInt32();
		X3 = reader.ReadUInt32();
		X4 = reader.ReadUInt32();
		X5 = reader.ReadUInt32();
		X6 = reader.ReadUInt32();
		X7 = reader.ReadUInt32();

		if (Version >= 0x1A)
		{
			U10 = reader.ReadByte();
			U11 = reader.ReadByte();
			U12 = reader.ReadUInt32();
		}
	}

	/// <summary>
	/// Writes Version as it is held rather than a fixed number, and tests it with the same
	/// conditions as Read, so a record read at an older version is written back in the same shorter
	/// layout. The field order here must match Read exactly.
	/// </summary>
	public override void Write(Stream stream)
	{
		BinaryStreamWrapper writer = new(stream);
		writer.Write(Version);
		Common.Write(stream);

		AuralProperties.Write(stream);
		writer.Write(U1);
		writer.Write(U2);
		writer.Write(U3);
		writer.Write(U4);
		writer.Write(U5);
		writer.Write(I1);
		if (Version >= 0x1a)
		{
			writer.Write(U6);
			writer.Write(U7);
			writer.Write(U8);
			writer.Write(U9);
		}

		writer.Write(X1);
		writer.Write(X2);
		writer.Write(X3);
		writer.Write(X4);
		writer.Write(X5);
		writer.Write(X6);
		writer.Write(X7);

		if (Version >= 0x1A)
		{
			writer.Write(U10);
			writer.Write(U11);
			writer.Write(U12);
		}
	}
}
