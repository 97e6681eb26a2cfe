/*
 * Holds a fence buy/build resource and converts it to and from its binary form. Read consumes the
 * fields in a fixed order, and Write emits the same fields in the same order, so the two must
 * always change together. The constructor creates every key and list object up front. Read hands
 * the existing key objects to ReadITG and clears and refills the existing lists; it never assigns
 * new ones. Each property setter marks the resource changed and raises a notification only when
 * the new value differs. AllModels and AllSlots gather the referenced model and slot keys for
 * callers that work through the interfaces.
 */
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Color = SolneNia.Data.IO.Core.Geometry.Color;

namespace SolneNia.Data.IO.BuyBuild;

public class FenceResource : BuyBuildSwatchVariantResource, IBuyBuildModelResource, IBuyBuildSlotResource
{
	private uint u2;

	private List<uint> ulist3;

	private List<uint> ulist2;

	private List<uint> ulist1;

	private IResourceKey slotKey;

	private uint materialVariant;

	private byte b1;

	private uint u1;

	/// <summary>
	/// Seven model keys, stored back to back after the model lists and the optional season values.
	/// </summary>
	private IResourceKey modelKey7;

	private IResourceKey modelKey6;

	private IResourceKey modelKey5;

	private IResourceKey modelKey4;

	private IResourceKey modelKey3;

	private IResourceKey modelKey2;

	private IResourceKey modelKey1;

	/// <summary>
	/// Four model entry lists, each stored with a one-byte count prefix.
	/// </summary>
	private List<BuildModelEntry> modelList4;

	private List<BuildModelEntry> modelList3;

	private List<BuildModelEntry> modelList2;

	private List<BuildModelEntry> modelList1;

	private byte b2;

	/// <summary>
	/// Resource type id used to build the key in the parameterless constructor.
	/// </summary>
	public static uint Type = 68746794u;

	/// <summary>
	/// Seasons1, Seasons2 and Seasons3 are in the stream only when Version is 12 or higher. For
	/// older data, Read leaves them at their current values and Write omits them.
	/// </summary>
	private float seasons1;

	private float seasons2;

	private byte seasons3;

	public uint U2
	{
		get
		{
			return u2;
		}
		set
		{
			// Setters compare before assigning, so setting an equal value leaves IsChanged
			// untouched and raises no event.
			if (u2 != value)
			{
				u2 = value;
				IsChanged = true;
				OnPropertyChanged("U2");
			}
		}
	}

	public List<uint> Ulist3
	{
		get
		{
			return ulist3;
		}
		set
		{
			// List<T> does not override Equals, so this check compares references. Adding or
			// removing items through the getter neither sets IsChanged nor raises an event.
			if (!object.Equals(ulist3, value))
			{
				ulist3 = value;
				IsChanged = true;
				OnPropertyChanged("Ulist3");
			}
		}
	}

	public List<uint> Ulist2
	{
		get
		{
			return ulist2;
		}
		set
		{
			if (!object.Equals(ulist2, value))
			{
				ulist2 = value;
				IsChanged = true;
				OnPropertyChanged("Ulist2");
			}
		}
	}

	public List<uint> Ulist1
	{
		get
		{
			return ulist1;
		}
		set
		{
			if (!object.Equals(ulist1, value))
			{
				ulist1 = value;
				IsChanged = true;
				OnPropertyChanged("Ulist1");
			}
		}
	}

	public IResourceKey SlotKey
	{
		get
		{
			return slotKey;
		}
		set
		{
			if (!object.Equals(slotKey, value))
			{
				slotKey = value;
				IsChanged = true;
				OnPropertyChanged("SlotKey");
			}
		}
	}

	public override uint MaterialVariant
	{
		get
		{
			return materialVariant;
		}
		set
		{
			if (materialVariant != value)
			{
				materialVariant = value;
				IsChanged = true;
				OnPropertyChanged("MaterialVariant");
			}
		}
	}

	public byte B1
	{
		get
		{
			return b1;
		}
		set
		{
			if (b1 != value)
			{
				b1 = value;
				IsChanged = true;
				OnPropertyChanged("B1");
			}
		}
	}

	public uint U1
	{
		get
		{
			return u1;
		}
		set
		{
			if (u1 != value)
			{
				u1 = value;
				IsChanged = true;
				OnPropertyChanged("U1");
			}
		}
	}

	public IResourceKey ModelKey7
	{
		get
		{
			return modelKey7;
		}
		set
		{
			if (!object.Equals(modelKey7, value))
			{
				modelKey7 = value;
				IsChanged = true;
				OnPropertyChanged("ModelKey7");
			}
		}
	}

	public IResourceKey ModelKey6
	{
		get
		{
			return modelKey6;
		}
		set
		{
			if (!object.Equals(modelKey6, value))
			{
				modelKey6 = value;
				IsChanged = true;
				OnPropertyChanged("ModelKey6");
			}
		}
	}

	public IResourceKey ModelKey5
	{
		get
		{
			return modelKey5;
		}
		set
		{
			if (!object.Equals(modelKey5, value))
			{
				modelKey5 = value;
				IsChanged = true;
				OnPropertyChanged("ModelKey5");
			}
		}
	}

	public IResourceKey ModelKey4
	{
		get
		{
			return modelKey4;
		}
		set
		{
			if (!object.Equals(modelKey4, value))
			{
				modelKey4 = value;
				IsChanged = true;
				OnPropertyChanged("ModelKey4");
			}
		}
	}

	public IResourceKey ModelKey3
	{
		get
		{
			return modelKey3;
		}
		set
		{
			if (!object.Equals(modelKey3, value))
			{
				modelKey3 = value;
				IsChanged = true;
				OnPropertyChanged("ModelKey3");
			}
		}
	}

	public IResourceKey ModelKey2
	{
		get
		{
			return modelKey2;
		}
		set
		{
			if (!object.Equals(modelKey2, value))
			{
				modelKey2 = value;
				IsChanged = true;
				OnPropertyChanged("ModelKey2");
			}
		}
	}

	public IResourceKey ModelKey1
	{
		get
		{
			return modelKey1;
		}
		set
		{
			if (!object.Equals(modelKey1, value))
			{
				modelKey1 = value;
				IsChanged = true;
				OnPropertyChanged("ModelKey1");
			}
		}
	}

	public List<BuildModelEntry> ModelList4
	{
		get
		{
			return modelList4;
		}
		set
		{
			if (!object.Equals(modelList4, value))
			{
				modelList4 = value;
				IsChanged = true;
				OnPropertyChanged("ModelList4");
			}
		}
	}

	public List<BuildModelEntry> ModelList3
	{
		get
		{
			return modelList3;
		}
		set
		{
			if (!object.Equals(modelList3, value))
			{
				modelList3 = value;
				IsChanged = true;
				OnPropertyChanged("ModelList3");
			}
		}
	}

	public List<BuildModelEntry> ModelList2
	{
		get
		{
			return modelList2;
		}
		set
		{
			if (!object.Equals(modelList2, value))
			{
				modelList2 = value;
				IsChanged = true;
				OnPropertyChanged("ModelList2");
			}
		}
	}

	public List<BuildModelEntry> ModelList1
	{
		get
		{
			return modelList1;
		}
		set
		{
			if (!object.Equals(modelList1, value))
			{
				modelList1 = value;
				IsChanged = true;
				OnPropertyChanged("ModelList1");
			}
		}
	}

	public byte B2
	{
		get
		{
			return b2;
		}
		set
		{
			if (b2 != value)
			{
				b2 = value;
				IsChanged = true;
				OnPropertyChanged("B2");
			}
		}
	}

	public float Seasons1
	{
		get
		{
			return seasons1;
		}
		set
		{
			if (seasons1 != value)
			{
				seasons1 = value;
				IsChanged = true;
				OnPropertyChanged("Seasons1");
			}
		}
	}

	public float Seasons2
	{
		get
		{
			return seasons2;
		}
		set
		{
			if (seasons2 != value)
			{
				seasons2 = value;
				IsChanged = true;
				OnPropertyChanged("Seasons2");
			}
		}
	}

	public byte Seasons3
	{
		get
		{
			return seasons3;
		}
		set
		{
			if (seasons3 != value)
			{
				seasons3 = value;
				IsChanged = true;
				OnPropertyChanged("Seasons3");
			}
		}
	}

	public FenceResource(IResourceKey key)
		: base(key)
	{
		// The keys are created here because Read passes these objects to ReadITG and never assigns
		// new ones. The lists are created so the Read helpers can clear and refill them.
		SlotKey = new ResourceKey(SlotResource.Type);
		ModelKey1 = new ResourceKey(Model.Type);
		ModelKey2 = new ResourceKey(Model.Type);
		ModelKey3 = new ResourceKey(Model.Type);
		ModelKey4 = new ResourceKey(Model.Type);
		ModelKey5 = new ResourceKey(Model.Type);
		ModelKey6 = new ResourceKey(Model.Type);
		ModelKey7 = new ResourceKey(Model.Type);
		Ulist1 = new List<uint>();
		Ulist2 = new List<uint>();
		Ulist3 = new List<uint>();
		ModelList1 = new List<BuildModelEntry>();
		ModelList2 = new List<BuildModelEntry>();
		ModelList3 = new List<BuildModelEntry>();
		ModelList4 = new List<BuildModelEntry>();
	}

	/// <summary>
	/// Builds the key from this class's Type.
	/// </summary>
	public FenceResource()
		: this(new ResourceKey(Type))
	{
	}

	private void ReadModelList(BinaryStreamWrapper s, List<BuildModelEntry> l)
	{
		// The count is a single byte, so 0 to 255 entries are stored. Each entry then reads itself
		// from the underlying stream.
		byte count = s.ReadByte();
		// Clearing first makes a repeated Read replace the previous entries rather than append to
		// them.
		l.Clear();
		for (int i = 0; i < count; i++)
		{
			BuildModelEntry buildModelEntry = new BuildModelEntry();
			buildModelEntry.Read(s.BaseStream);
			l.Add(buildModelEntry);
		}
	}

	private void WriteModelList(BinaryStreamWrapper s, List<BuildModelEntry> l)
	{
		// The cast keeps only the low eight bits of Count, matching the one-byte prefix
		// ReadModelList expects.
		s.Write((byte)l.Count);
		foreach (BuildModelEntry item in l)
		{
			item.Write(s.BaseStream);
		}
	}

	private void ReadUList(BinaryStreamWrapper s, List<uint> l)
	{
		// A two-byte count is followed by that many four-byte values. A count of 3 takes 2 + 3 × 4
		// = 14 bytes.
		ushort count = s.ReadUInt16();
		l.Clear();
		for (int i = 0; i < count; i++)
		{
			l.Add(s.ReadUInt32());
		}
	}

	private void WriteUList(BinaryStreamWrapper s, List<uint> l)
	{
		// The ushort prefix must match what ReadUList reads back.
		s.Write((ushort)l.Count);
		foreach (uint item in l)
		{
			s.Write(item);
		}
	}

	public override void Read(Stream stream)
	{
		BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
		// Version is read before CheckVersion and before any field whose presence depends on it.
		Version = binaryStreamWrapper.ReadUInt32();
		this.CheckVersion(12u, 0u);
		// Common reads straight from the raw stream between wrapper reads, so both must consume
		// the same stream strictly in this order.
		Common.Read(stream);
		ReadModelList(binaryStreamWrapper, ModelList1);
		ReadModelList(binaryStreamWrapper, ModelList2);
		ReadModelList(binaryStreamWrapper, ModelList3);
		ReadModelList(binaryStreamWrapper, ModelList4);
		// From version 12 on, the season values sit between the model lists and the model keys.
		// Older data goes straight from the lists to the keys.
		if (base.Version >= 12)
		{
			Seasons1 = binaryStreamWrapper.ReadFloat();
			Seasons2 = binaryStreamWrapper.ReadFloat();
			Seasons3 = binaryStreamWrapper.ReadByte();
		}
		binaryStreamWrapper.ReadITG(ModelKey1);
		binaryStreamWrapper.ReadITG(ModelKey2);
		binaryStreamWrapper.ReadITG(ModelKey3);
		binaryStreamWrapper.ReadITG(ModelKey4);
		binaryStreamWrapper.ReadITG(ModelKey5);
		binaryStreamWrapper.ReadITG(ModelKey6);
		binaryStreamWrapper.ReadITG(ModelKey7);
		U1 = binaryStreamWrapper.ReadUInt32();
		B1 = binaryStreamWrapper.ReadByte();
		MaterialVariant = binaryStreamWrapper.ReadUInt32();
		PrototypeId = binaryStreamWrapper.ReadUInt64();
		binaryStreamWrapper.ReadITG(SlotKey);
		ReadUList(binaryStreamWrapper, Ulist1);
		ReadUList(binaryStreamWrapper, Ulist2);
		ReadUList(binaryStreamWrapper, Ulist3);
		// Swatch colours use a one-byte count. The inherited list is cleared and refilled in
		// place.
		byte count = binaryStreamWrapper.ReadByte();
		SwatchColors.Clear();
		for (int i = 0; i < count; i++)
		{
			SwatchColors.Add(binaryStreamWrapper.ReadColor());
		}
		// U2 and B2 are the last fields, and Write ends with the same two.
		U2 = binaryStreamWrapper.ReadUInt32();
		B2 = binaryStreamWrapper.ReadByte();
	}

	/// <summary>
	/// Mirrors Read field for field. No version check runs here, so whatever Version holds is
	/// written and decides whether the season block is emitted.
	/// </summary>
	public override void Write(Stream stream)
	{
		BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
		binaryStreamWrapper.Write(Version);
		Common.Write(stream);
		WriteModelList(binaryStreamWrapper, ModelList1);
		WriteModelList(binaryStreamWrapper, ModelList2);
		WriteModelList(binaryStreamWrapper, ModelList3);
		WriteModelList(binaryStreamWrapper, ModelList4);
		if (base.Version >= 12)
		{
			binaryStreamWrapper.Write(Seasons1);
			binaryStreamWrapper.Write(Seasons2);
			binaryStreamWrapper.Write(Seasons3);
		}
		binaryStreamWrapper.WriteITG(ModelKey1);
		binaryStreamWrapper.WriteITG(ModelKey2);
		binaryStreamWrapper.WriteITG(ModelKey3);
		binaryStreamWrapper.WriteITG(ModelKey4);
		binaryStreamWrapper.WriteITG(ModelKey5);
		binaryStreamWrapper.WriteITG(ModelKey6);
		binaryStreamWrapper.WriteITG(ModelKey7);
		binaryStreamWrapper.Write(U1);
		binaryStreamWrapper.Write(B1);
		binaryStreamWrapper.Write(MaterialVariant);
		binaryStreamWrapper.Write(PrototypeId);
		binaryStreamWrapper.WriteITG(SlotKey);
		WriteUList(binaryStreamWrapper, Ulist1);
		WriteUList(binaryStreamWrapper, Ulist2);
		WriteUList(binaryStreamWrapper, Ulist3);
		// The count is cast to one byte to match the prefix Read expects.
		binaryStreamWrapper.Write((byte)SwatchColors.Count);
		foreach (Color swatchColor in SwatchColors)
		{
			binaryStreamWrapper.Write(swatchColor);
		}
		binaryStreamWrapper.Write(U2);
		binaryStreamWrapper.Write(B2);
	}

	/// <summary>
	/// Combines the seven fixed model keys with the keys of every entry in the four model lists.
	/// Union drops duplicates by default equality, first among list entries and then among keys.
	/// The list part is evaluated lazily, so list contents are read when the result is enumerated.
	/// </summary>
	public IEnumerable<IResourceKey> AllModels()
	{
		return new IResourceKey[7] { ModelKey1, ModelKey2, ModelKey3, ModelKey4, ModelKey5, ModelKey6, ModelKey7 }.Union(from x in ModelList1.Union(ModelList2).Union(ModelList3)
			.Union(ModelList4)
			select x.Key);
	}

	/// <summary>
	/// The result always has exactly one element, even when SlotKey is still the one created by the
	/// constructor.
	/// </summary>
	public IEnumerable<IResourceKey> AllSlots()
	{
		return new IResourceKey[1] { SlotKey };
	}
}
