/*
 * Reads and writes a versioned list of sculpt sets, each pairing age and gender flags and a
 * species with a list of 64-bit instance values. One shared SetLength, stored once in the header,
 * gives the number of instances in every set. The species field exists in the stream only when
 * Version is above 1.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

public class SculptSet
{
	public SculptSet()
	{
		SculptInstances = [];
		// Read sets Value on this object instead of replacing it, so it must exist from
		// construction.
		AgeGenderFlags = new AgeGenderFlags(0);
	}

	public AgeGenderFlags AgeGenderFlags { get; set; }
	public Species Species { get; set; }
	public List<ValueItem<ulong>> SculptInstances { get; set; }

	public override string ToString()
	{
		return $"Sculpt Set: {AgeGenderFlags.CondensedFormat()} {Species}";
	}
}

public class SculpSetListResource : PackedResource, IVersionResource
{
	public static uint Type = 0x010FAF71;

	private List<SculptSet> sets;

	private uint version;
	private int setLength;

	public SculpSetListResource(IResourceKey key) : base(key)
	{
		Sets = [];
	}

	public SculpSetListResource() : this(new ResourceKey(Type))
	{
	}

	public List<SculptSet> Sets
	{
		get => sets;
		set
		{
			if (Equals(Sets, value)) return;

			sets = value;
			IsChanged = true;
			OnPropertyChanged(nameof(Sets));
		}
	}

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

	public int SetLength
	{
		get => setLength;
		private set
		{
			if (setLength == value) return;

			setLength = value;
			IsChanged = true;
			OnPropertyChanged(nameof(SetLength));
		}
	}

	public override void Read(Stream stream)
	{
		var data = new BinaryStreamWrapper(stream);
		Version = data.ReadUInt32();
		this.CheckVersion(2);

		var count = data.ReadInt32();
		SetLength = data.ReadInt32();
		Sets.Clear();

		for (var i = 0; i < count; i++)
		{
			var set = new SculptSet();
			set.AgeGenderFlags.Value = data.ReadUInt32();
			// Version 1 data carries no species and defaults to Human; with SetLength 3 a set
			// takes 28 bytes in version 1 and 32 in version 2.
			if (Version > 1)
				set.Species = (Species) data.ReadUInt32();
			else
				set.Species = Species.Human;

			for (var j = 0; j < SetLength; j++) set.SculptInstances.Add(new ValueItem<ulong>(data.ReadUInt64()));
			Sets.Add(set);
		}
	}

	public override void Write(Stream stream)
	{
		var data = new BinaryStreamWrapper(stream);
		data.Write(Version);
		data.Write(Sets.Count);

		// Each set is written with SetLength instances, the smallest count among the sets. With
		// counts 5 and 3, only the first 3 of each are kept. An empty Sets list keeps SetLength.
		if (Sets.Count > 0)
			SetLength = Sets.Min(x => x.SculptInstances.Count());
		// Write can change SetLength through its setter, so saving may itself mark the resource
		// changed.
		data.Write(SetLength);

		foreach (var i in Sets)
		{
			data.Write(i.AgeGenderFlags.Value);
			// Version decides the layout on write too: setting it to 1 drops Species from the
			// output.
			if (Version > 1)
				data.Write((uint) i.Species);
			for (var j = 0; j < SetLength; j++) data.Write(i.SculptInstances.ElementAt(j).Value);
		}
	}
}
