/*
 * Holds one sim description as observable properties, converts it to and from a versioned binary
 * layout, and can also build it from saved-game protobuf data. Read and Write walk the fields in
 * one fixed order, and each field added at a later version is read or written only when Version
 * reaches that version, so the two methods must be changed together. Resource keys are not stored
 * inline: a ResourceKeyList is opened at the start and closed at the end of each pass, and the
 * body stores one-byte indexes into it through the private list helpers. FromSavedSim fills a new
 * instance from a saved sim and names it by hashing an age letter, a gender letter and the full
 * name. ApplyOccultForm then overwrites the appearance with an occult form and extends that hash.
 * DisplayName maps the instance back to a name through a fixed table of strings built the same
 * way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

using SolneNia.Data.IO.Core;
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.Core;

namespace SolneNia.Data.IO.CAS
{
	/// <summary>
	/// Every public property except DisplayName uses the same setter shape: it returns early when
	/// the new value equals the old one, and otherwise it stores the value, sets IsChanged and
	/// raises OnPropertyChanged with the property name. For list and object properties that check
	/// uses Equals on the references, so adding, removing or editing items inside a list never
	/// marks the resource changed; only assigning a different list does.
	/// </summary>
	public class SimInfoResource : PackedResource, IDisplayName, IVersionResource
	{
		/// <summary>
		/// All lists start empty rather than null, because Read calls Clear and Add on them in
		/// place, and the helper methods take them as arguments without replacing them.
		/// </summary>
		public SimInfoResource(IResourceKey key) : base(key)
		{
			Age = new AgeGenderFlags(0);
			Gender = new AgeGenderFlags(0);

			Sculpts = new List<ResourceKey>();
			FaceModifiers = new List<ModifierData>();
			BodyModifiers = new List<ModifierData>();
			Outfits = new List<OutfitEntry>();
			GeneticData = new GeneticData();
			Traits = new List<ulong>();
			PeltLayers = new List<PeltLayerData>();
			// Five empty pronoun slots are the default. Read replaces them only for version 32 and
			// above, and FromSavedSim falls back to the same count of five when the save holds no
			// pronouns.
			Pronouns = new List<PronounItem>() { new PronounItem(), new PronounItem(), new PronounItem(), new PronounItem(), new PronounItem() };
			// mVersion starts at 0, so this assignment goes through the setter's change path and
			// leaves a fresh instance with IsChanged already set.
			Version = kMaxVersion;
		}

		/// <summary>
		/// Builds the key from the static Type field, which is public and not readonly, so
		/// reassigning it changes the key type of every resource later created by this constructor.
		/// </summary>
		public SimInfoResource() : this(new ResourceKey(Type)) { }

		public static uint Type = 0x025ED6F4;

		/// <summary>
		/// Read sets this first, and every version check in Read, Write and the list helpers reads
		/// it, so it must hold the stream's version before any of those helpers run.
		/// </summary>
		public uint Version
		{
			get => mVersion;
			set
			{
				if (mVersion == value) return;
				mVersion = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Version));
			}
		}
		private uint mVersion;

		/// <summary>
		/// This value is the upper bound passed to CheckVersion in Read and is also the gate for
		/// the L1 field in outfit parts. Raising it therefore also moves the version at which L1 is
		/// read and written.
		/// </summary>
		public const uint kMaxVersion = 33;

		public float PhysiqueHeavy
		{
			get => mPhysiqueHeavy;
			set
			{
				if (mPhysiqueHeavy == value) return;
				mPhysiqueHeavy = value;
				IsChanged = true;
				OnPropertyChanged(nameof(PhysiqueHeavy));
			}
		}
		private float mPhysiqueHeavy;

		public float PhysiqueFit
		{
			get => mPhysiqueFit;
			set
			{
				if (mPhysiqueFit == value) return;
				mPhysiqueFit = value;
				IsChanged = true;
				OnPropertyChanged(nameof(PhysiqueFit));
			}
		}
		private float mPhysiqueFit;

		public float PhysiqueLean
		{
			get => mPhysiqueLean;
			set
			{
				if (mPhysiqueLean == value) return;
				mPhysiqueLean = value;
				IsChanged = true;
				OnPropertyChanged(nameof(PhysiqueLean));
			}
		}
		private float mPhysiqueLean;

		public float PhysiqueBony
		{
			get => mPhysiqueBony;
			set
			{
				if (mPhysiqueBony == value) return;
				mPhysiqueBony = value;
				IsChanged = true;
				OnPropertyChanged(nameof(PhysiqueBony));
			}
		}
		private float mPhysiqueBony;

		public float PhysiqueHipsWide
		{
			get => mPhysiqueHipsWide;
			set
			{
				if (mPhysiqueHipsWide == value) return;
				mPhysiqueHipsWide = value;
				IsChanged = true;
				OnPropertyChanged(nameof(PhysiqueHipsWide));
			}
		}
		private float mPhysiqueHipsWide;

		public float PhysiqueHipsNarrow
		{
			get => mPhysiqueHipsNarrow;
			set
			{
				if (mPhysiqueHipsNarrow == value) return;
				mPhysiqueHipsNarrow = value;
				IsChanged = true;
				OnPropertyChanged(nameof(PhysiqueHipsNarrow));
			}
		}
		private float mPhysiqueHipsNarrow;

		public float PhysiqueWaistWide
		{
			get => mPhysiqueWaistWide;
			set
			{
				if (mPhysiqueWaistWide == value) return;
				mPhysiqueWaistWide = value;
				IsChanged = true;
				OnPropertyChanged(nameof(PhysiqueWaistWide));
			}
		}
		private float mPhysiqueWaistWide;

		public float PhysiqueWaistNarrow
		{
			get => mPhysiqueWaistNarrow;
			set
			{
				if (mPhysiqueWaistNarrow == value) return;
				mPhysiqueWaistNarrow = value;
				IsChanged = true;
				OnPropertyChanged(nameof(PhysiqueWaistNarrow));
			}
		}
		private float mPhysiqueWaistNarrow;

		public AgeGenderFlags Age
		{
			get => mAge;
			set
			{
				// AgeGenderFlags is compared with Equals, but Read assigns Age.Value on the
				// existing object, so loading a stream changes the age without passing through
				// this setter.
				if (Equals(mAge, value)) return;
				mAge = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Age));
			}
		}
		private AgeGenderFlags mAge;

		public AgeGenderFlags Gender
		{
			get => mGender;
			set
			{
				if (Equals(mGender, value)) return;
				mGender = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Gender));
			}
		}
		private AgeGenderFlags mGender;

		public ulong SkinTone
		{
			get => mSkinTone;
			set
			{
				if (mSkinTone == value) return;
				mSkinTone = value;
				IsChanged = true;
				OnPropertyChanged(nameof(SkinTone));
			}
		}
		private ulong mSkinTone;

		public List<PeltLayerData> PeltLayers
		{
			get => mPeltLayers;
			set
			{
				if (Equals(mPeltLayers, value)) return;
				mPeltLayers = value;
				IsChanged = true;
				OnPropertyChanged(nameof(PeltLayers));
			}
		}
		private List<PeltLayerData> mPeltLayers;

		public List<ResourceKey> Sculpts
		{
			get => mSculpts;
			set
			{
				if (Equals(mSculpts, value)) return;
				mSculpts = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Sculpts));
			}
		}
		private List<ResourceKey> mSculpts;

		public List<ModifierData> FaceModifiers
		{
			get => mFaceModifiers;
			set
			{
				if (Equals(mFaceModifiers, value)) return;
				mFaceModifiers = value;
				IsChanged = true;
				OnPropertyChanged(nameof(FaceModifiers));
			}
		}
		private List<ModifierData> mFaceModifiers;

		public List<ModifierData> BodyModifiers
		{
			get => mBodyModifiers;
			set
			{
				if (Equals(mBodyModifiers, value)) return;
				mBodyModifiers = value;
				IsChanged = true;
				OnPropertyChanged(nameof(BodyModifiers));
			}
		}
		private List<ModifierData> mBodyModifiers;

		public uint VoiceActor
		{
			get => mVoiceActor;
			set
			{
				if (mVoiceActor == value) return;
				mVoiceActor = value;
				IsChanged = true;
				OnPropertyChanged(nameof(VoiceActor));
			}
		}
		private uint mVoiceActor;

		public float VoicePitch
		{
			get => mVoicePitch;
			set
			{
				if (mVoicePitch == value) return;
				mVoicePitch = value;
				IsChanged = true;
				OnPropertyChanged(nameof(VoicePitch));
			}
		}
		private float mVoicePitch;

		public ulong VoiceEffect
		{
			get => mVoiceEffect;
			set
			{
				if (mVoiceEffect == value) return;
				mVoiceEffect = value;
				IsChanged = true;
				OnPropertyChanged(nameof(VoiceEffect));
			}
		}
		private ulong mVoiceEffect;

		public uint U5
		{
			get => mU5;
			set
			{
				if (mU5 == value) return;
				mU5 = value;
				IsChanged = true;
				OnPropertyChanged(nameof(U5));
			}
		}
		private uint mU5;

		public uint U6
		{
			get => mU6;
			set
			{
				if (mU6 == value) return;
				mU6 = value;
				IsChanged = true;
				OnPropertyChanged(nameof(U6));
			}
		}
		private uint mU6;

		public List<OutfitEntry> Outfits
		{
			get => mOutfits;
			set
			{
				if (Equals(mOutfits, value)) return;
				mOutfits = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Outfits));
			}
		}
		private List<OutfitEntry> mOutfits;

		public GeneticData GeneticData
		{
			get => mGeneticData;
			set
			{
				if (Equals(mGeneticData, value)) return;
				mGeneticData = value;
				IsChanged = true;
				OnPropertyChanged(nameof(GeneticData));
			}
		}
		private GeneticData mGeneticData;

		public byte Flags
		{
			get => mFlags;
			set
			{
				if (mFlags == value) return;
				mFlags = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Flags));
			}
		}
		private byte mFlags;

		public ulong PrimaryAspiration
		{
			get => mPrimaryAspiration;
			set
			{
				if (mPrimaryAspiration == value) return;
				mPrimaryAspiration = value;
				IsChanged = true;
				OnPropertyChanged(nameof(PrimaryAspiration));
			}
		}
		private ulong mPrimaryAspiration;

		public List<ulong> Traits
		{
			get => mTraits;
			set
			{
				if (Equals(mTraits, value)) return;
				mTraits = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Traits));
			}
		}
		private List<ulong> mTraits;

		public Species Species
		{
			get => mSpecies;
			set
			{
				if (mSpecies == value) return;
				mSpecies = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Species));
			}
		}
		private Species mSpecies;

		public uint U2
		{
			get => mU2;
			set
			{
				if (mU2 == value) return;
				mU2 = value;
				IsChanged = true;
				OnPropertyChanged(nameof(U2));
			}
		}
		private uint mU2;

		/// <summary>
		/// Fields are consumed strictly in stream order, and later fields depend on the Version
		/// read first. Each key-bearing field is a single byte that indexes the key list opened
		/// just below, so that list must be set up before the first such field is reached.
		/// </summary>
		public override void Read(Stream stream)
		{
			var s = new Util.BinaryStreamWrapper(stream);

			Version = s.ReadUInt32();
			// The version is validated against kMaxVersion before any of the body is parsed.
			this.CheckVersion(kMaxVersion);

			// The same constructor arguments are used in Write. The key list format has to match
			// in both directions, or the byte indexes written by one pass would not resolve in the
			// other.
			var keys = new ResourceKeyList("igt", 8, false, false);
			keys.BeginRead(stream);

			PhysiqueHeavy = s.ReadFloat();
			PhysiqueFit = s.ReadFloat();
			PhysiqueLean = s.ReadFloat();
			PhysiqueBony = s.ReadFloat();
			PhysiqueHipsWide = s.ReadFloat();
			PhysiqueHipsNarrow = s.ReadFloat();
			PhysiqueWaistWide = s.ReadFloat();
			PhysiqueWaistNarrow = s.ReadFloat();
			Age.Value = s.ReadUInt32();
			Gender.Value = s.ReadUInt32();
			// The fields are gated by version as follows: above 18 adds species and U2; 28 and
			// above adds the skin tone shift and outfit colour shifts; above 19 adds pelt layers;
			// 32 and above adds pronouns, growth parts and B1 to B3; 23 and above adds the outfit
			// creation value; and 33 adds L1. For example, a version 20 stream has species and
			// pelts but no pronouns.
			if (Version > 18)
			{
				Species = (Species)s.ReadUInt32();
				U2 = s.ReadUInt32();
			}
			if (Version >= 32)
			{
				// The pronoun count is a signed 32-bit value. A negative count makes the loop run
				// zero times, which leaves the list cleared and empty.
				var cnt = s.ReadInt32();
				Pronouns.Clear();
				for (int i = 0; i < cnt; i++)
				{
					Pronouns.Add(new()
					{
						Pronoun = s.ReadString(Util.StringType.Pascal32),
					});
				}
			}
			SkinTone = s.ReadUInt64();
			if (Version >= 28)
			{
				SkinToneValShift = s.ReadFloat();
			}
			if (Version > 19)
			{
				// The pelt layer count is one byte, so a stream can hold from 0 to 255 layers.
				// Each layer parses itself from the raw stream that the wrapper also reads from.
				var pc = s.ReadByte();
				PeltLayers.Clear();
				for (int i = 0; i < pc; i++)
				{
					var l = new PeltLayerData();
					l.Read(stream);
					PeltLayers.Add(l);
				}
			}
			// Sculpts and modifiers are read in this order in both Read and Write: sculpt keys,
			// face modifiers, body modifiers. The genetic block below repeats that same order.
			ReadListKeys(s, Sculpts, keys);
			ReadListI1(s, FaceModifiers, keys);
			ReadListI1(s, BodyModifiers, keys);
			VoiceActor = s.ReadUInt32();
			VoicePitch = s.ReadFloat();
			VoiceEffect = s.ReadUInt64();
			U5 = s.ReadUInt32();
			U6 = s.ReadUInt32();
			// Outfits use 32-bit counts at both nesting levels, unlike the one-byte counts used by
			// the other lists.
			ReadListI2(s, Outfits, keys);
			// The genetic lists are filled in place through GeneticData's own list properties, so
			// GeneticData must already hold non-null lists at this point.
			ReadListKeys(s, GeneticData.Sculpts, keys);
			ReadListI1(s, GeneticData.FaceModifiers, keys);
			ReadListI1(s, GeneticData.BodyModifiers, keys);
			GeneticData.PhsyiqueHeavy = s.ReadFloat();
			GeneticData.PhysiqueFit = s.ReadFloat();
			GeneticData.PhysiqueLean = s.ReadFloat();
			GeneticData.PhysiqueBony = s.ReadFloat();
			// The two trailing flags have no effect inside ReadPartDataList, which always reads a
			// one-byte count. This matches WritePartDataList.
			ReadPartDataList(s, GeneticData.Parts, keys, true, true);
			if (Version >= 32)
			{
				ReadPartDataList(s, GeneticData.GrowthParts, keys, true, true);
			}
			GeneticData.VoiceActor = s.ReadUInt32();
			GeneticData.VoicePitch = s.ReadFloat();
			Flags = s.ReadByte();
			PrimaryAspiration = s.ReadUInt64();
			if (Version >= 32)
			{
				B1 = s.ReadByte();
				B2 = s.ReadByte();
				B3 = s.ReadByte();
			}
			ReadListInstances(s, Traits);
			// Runs after every field is read and before the key list is closed, so that any
			// key-list blocks the body did not consume are dealt with before the pass ends.
			keys.EnsureAllBlocksRead();
			keys.EndRead(stream);
		}

		/// <summary>
		/// Mirrors Read field for field, including the version gates, so any change to the layout
		/// must be made in both methods at the same position.
		/// </summary>
		public override void Write(Stream stream)
		{
			var s = new Util.BinaryStreamWrapper(stream);

			// The version is written with no check against kMaxVersion. The current Version alone
			// decides which optional fields follow.
			s.Write(Version);

			var keys = new ResourceKeyList("igt", 8, false, false);
			// Each key written below is turned into an index by GetResourceIndex on this list. The
			// list is finished by EndWrite only after every index has been written.
			keys.BeginWrite(stream, true);

			s.Write(PhysiqueHeavy);
			s.Write(PhysiqueFit);
			s.Write(PhysiqueLean);
			s.Write(PhysiqueBony);
			s.Write(PhysiqueHipsWide);
			s.Write(PhysiqueHipsNarrow);
			s.Write(PhysiqueWaistWide);
			s.Write(PhysiqueWaistNarrow);
			s.Write(Age.Value);
			s.Write(Gender.Value);
			if (Version > 18)
			{
				s.Write((uint)Species);
				s.Write(U2);
			}
			if (Version >= 32)
			{
				// The Pronouns count is an int, so this writes the 32-bit signed count that Read
				// expects.
				s.Write(Pronouns.Count);
				foreach (var item in Pronouns)
				{
					s.WriteString(item.Pronoun, Util.StringType.Pascal32);
				}
			}
			s.Write(SkinTone);
			if (Version >= 28)
			{
				s.Write(SkinToneValShift);
			}
			if (Version > 19)
			{
				// The count is narrowed to one byte, which limits this list to at most 255 layers
				// if it is to be read back with the same count.
				s.Write((byte)PeltLayers.Count);
				foreach (var item in PeltLayers)
				{
					item.Write(stream);
				}
			}
			WriteListKeys(s, Sculpts, keys);
			WriteListI1(s, FaceModifiers, keys);
			WriteListI1(s, BodyModifiers, keys);
			s.Write(VoiceActor);
			s.Write(VoicePitch);
			s.Write(VoiceEffect);
			s.Write(U5);
			s.Write(U6);
			WriteListI2(s, Outfits, keys);
			WriteListKeys(s, GeneticData.Sculpts, keys);
			WriteListI1(s, GeneticData.FaceModifiers, keys);
			WriteListI1(s, GeneticData.BodyModifiers, keys);
			s.Write(GeneticData.PhsyiqueHeavy);
			s.Write(GeneticData.PhysiqueFit);
			s.Write(GeneticData.PhysiqueLean);
			s.Write(GeneticData.PhysiqueBony);
			WritePartDataList(s, GeneticData.Parts, keys);
			if (Version >= 32)
			{
				WritePartDataList(s, GeneticData.GrowthParts, keys);
			}
			s.Write(GeneticData.VoiceActor);
			s.Write(GeneticData.VoicePitch);
			s.Write(Flags);
			s.Write(PrimaryAspiration);
			if (Version >= 32)
			{
				s.Write(B1);
				s.Write(B2);
				s.Write(B3);
			}
			WriteListInstances(s, Traits);
			// The key list is closed last, after the trait list, which is the final field in the
			// body.
			keys.EndWrite(stream, true);
		}

		/// <summary>
		/// Traits are stored as a one-byte count followed by that many 64-bit ids. For example,
		/// three traits take 1 + 3 × 8 = 25 bytes.
		/// </summary>
		private static void WriteListInstances(Util.BinaryStreamWrapper s, List<ulong> l)
		{
			s.Write((byte)l.Count);
			for (int i = 0; i < l.Count; i++) s.Write(l[i]);
		}

		/// <summary>
		/// The target list is cleared and refilled in place, because the caller passes the
		/// property's existing list.
		/// </summary>
		private static void ReadListInstances(Util.BinaryStreamWrapper s, List<ulong> l)
		{
			var c = s.ReadByte();
			l.Clear();
			for (int i = 0; i < c; i++) l.Add(s.ReadUInt64());
		}

		/// <summary>
		/// Each key is stored only as a one-byte index into the shared key list, so an index above
		/// 255 does not fit in its byte.
		/// </summary>
		private static void WriteListKeys(Util.BinaryStreamWrapper s, List<ResourceKey> l, ResourceKeyList keys)
		{
			s.Write((byte)l.Count);
			foreach (var item in l)
			{
				s.Write((byte)keys.GetResourceIndex(item));
			}
		}

		/// <summary>
		/// Each byte is resolved through keys.GetResource, and a new ResourceKey is built from the
		/// result, so the list holds its own key objects and not those kept by the key list.
		/// </summary>
		private static void ReadListKeys(Util.BinaryStreamWrapper s, List<ResourceKey> l, ResourceKeyList keys)
		{
			var c = s.ReadByte();
			l.Clear();
			for (int i = 0; i < c; i++)
			{
				l.Add(new ResourceKey(keys.GetResource(s.ReadByte()).Key));
			}
		}

		/// <summary>
		/// Each modifier is one byte of key index followed by a float weight, for 5 bytes per entry
		/// after the one-byte count.
		/// </summary>
		private static void WriteListI1(Util.BinaryStreamWrapper s, List<ModifierData> l, ResourceKeyList keys)
		{
			s.Write((byte)l.Count);
			foreach (var item in l)
			{
				s.Write((byte)keys.GetResourceIndex(item.ModifierKey));
				s.Write(item.ModifierValue);
			}
		}

		private static void ReadListI1(Util.BinaryStreamWrapper s, List<ModifierData> l, ResourceKeyList keys)
		{
			var c = s.ReadByte();
			l.Clear();
			for (int i = 0; i < c; i++)
			{
				var v = new ModifierData();
				v.ModifierKey = new ResourceKey(keys.GetResource(s.ReadByte()).Key);
				v.ModifierValue = s.ReadFloat();
				l.Add(v);
			}
		}

		/// <summary>
		/// Each entry is written as a category byte, the float U, and then its nested outfit list.
		/// This is an instance method because the nested helpers read Version.
		/// </summary>
		private void WriteListI2(Util.BinaryStreamWrapper s, List<OutfitEntry> l, ResourceKeyList keys)
		{
			s.Write((uint)l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				var item = l[i];
				s.Write((byte)item.Category);
				s.Write(item.U);
				WriteListI3(s, item.Outfits, keys);
			}
		}

		private void ReadListI2(Util.BinaryStreamWrapper s, List<OutfitEntry> l, ResourceKeyList keys)
		{
			var c = s.ReadUInt32();
			l.Clear();
			for (int i = 0; i < c; i++)
			{
				var v = new OutfitEntry();
				v.Category = (OutfitCategory)s.ReadByte();
				v.U = s.ReadFloat();
				ReadListI3(s, v.Outfits, keys);
				l.Add(v);
			}
		}

		/// <summary>
		/// Each outfit is written as its id, its flags, its creation value from version 23 on, and
		/// a match-hair byte, followed by its part list with a 32-bit count.
		/// </summary>
		private void WriteListI3(Util.BinaryStreamWrapper s, List<OutfitData> l, ResourceKeyList keys)
		{
			s.Write((uint)l.Count);
			foreach (var item in l)
			{
				s.Write(item.OutfitID);
				s.Write(item.OutfitFlags);
				if (Version >= 23) s.Write(item.Created);
				s.Write(item.MatchHairStyle);
				WriteOutfitPartDataList(s, item.PartDataList, keys);
			}
		}

		private void ReadListI3(Util.BinaryStreamWrapper s, List<OutfitData> l, ResourceKeyList keys)
		{
			var c = s.ReadUInt32();
			l.Clear();
			for (int i = 0; i < c; i++)
			{
				var v = new OutfitData();
				v.OutfitID = s.ReadUInt64();
				v.OutfitFlags = s.ReadUInt64();
				if (Version >= 23) v.Created = s.ReadUInt64();
				v.MatchHairStyle = s.ReadByte();
				ReadOutfitPartDataList(s, v.PartDataList, keys);
				l.Add(v);
			}
		}

		/// <summary>
		/// Each genetic part is written as a key index byte and the body type as a 32-bit value.
		/// There is no colour shift and no L1 here, unlike outfit parts.
		/// </summary>
		private void WritePartDataList(Util.BinaryStreamWrapper s, List<PartData> l, ResourceKeyList keys)
		{
			s.Write((byte)l.Count);
			foreach (var item in l)
			{
				s.Write((byte)keys.GetResourceIndex(item.PartKey));
				s.Write((uint)item.BodyType);
			}
		}

		private void ReadPartDataList(Util.BinaryStreamWrapper s, List<PartData> l, ResourceKeyList keys, bool byte_count = false, bool genetics = false)
		{
			var c = s.ReadByte();
			l.Clear();
			for (int i = 0; i < c; i++)
			{
				var v = new PartData();
				v.PartKey = new ResourceKey(keys.GetResource(s.ReadByte()).Key);
				v.BodyType = (BodyType)s.ReadUInt32();
				l.Add(v);
			}
		}

		/// <summary>
		/// With the default arguments, the count is written as 32 bits and ColorShift is included
		/// from version 28 on. The callers here use only those defaults.
		/// </summary>
		private void WriteOutfitPartDataList(Util.BinaryStreamWrapper s, List<OutfitPartData> l, ResourceKeyList keys, bool byte_count = false, bool genetics = false)
		{
			if (byte_count) s.Write((byte)l.Count);
			else s.Write((uint)l.Count);
			foreach (var item in l)
			{
				s.Write((byte)keys.GetResourceIndex(item.PartKey));
				s.Write((uint)item.BodyType);
				// The colour shift is written only from version 28 on and only when genetics is
				// false, matching the same condition in ReadOutfitPartDataList.
				if (Version >= 28 && !genetics) s.Write(item.ColorShift);
				// L1 is gated on kMaxVersion, so it appears only in version 33 streams.
				if (Version >= kMaxVersion) s.Write(item.L1);
			}
		}

		private void ReadOutfitPartDataList(Util.BinaryStreamWrapper s, List<OutfitPartData> l, ResourceKeyList keys, bool byte_count = false, bool genetics = false)
		{
			// The count is held in a uint so that both the byte form and the 32-bit form of the
			// count fit in the same variable.
			uint c = 0;
			if (byte_count) c = s.ReadByte();
			else c = s.ReadUInt32();
			l.Clear();
			for (int i = 0; i < c; i++)
			{
				var v = new OutfitPartData();
				v.PartKey = new ResourceKey(keys.GetResource(s.ReadByte()).Key);
				v.BodyType = (BodyType)s.ReadUInt32();
				if (Version >= 28 && !genetics) v.ColorShift = s.ReadUInt64();
				if (Version >= kMaxVersion) v.L1 = s.ReadUInt64();
				l.Add(v);
			}
		}

		public string DisplayName
		{
			// When the instance is not found, TryGetValue sets n to null, so an unknown instance
			// returns null and not the empty string it was initialised with.
			get { var n = string.Empty; InstanceLookup.TryGetValue(Key.Instance, out n); return n; }
		}

		/// <summary>
		/// Each entry starts with an age letter and a gender letter, followed by the rest of the
		/// name, which is the same shape FromSavedSim hashes into Key.Instance. For example, a
		/// young adult female with first name "Mannequin" and last name "Simple" hashes
		/// "yfMannequinSimple", which this table can resolve.
		/// </summary>
		public static string[] InstanceNames = new[] {
			"afClaraBjergsen",
			"afEverydayBear",
			"afEverydayCostumes",
			"afEverydayKnight",
			"afMilaMunch",
			"afMoiraFyres",
			"afPatriciaHu",
			"afPatriciaPowers",
			"afRitaRiviera",
			"amDominicFyres",
			"amEverydayBear",
			"amEverydayCostumes",
			"amEverydayKnight",
			"amJimmyPond",
			"amMemphisWaters",
			"amRandyPowers",
			"amVictorHu",
			"cfAlainaPond",
			"cfBillieJang",
			"cfElsaBjergsen",
			"cfEverydayBear",
			"cfEverydayCostumes",
			"cfKennedyPowers",
			"cfMannequinRealistic",
			"cfMannequinRealisticBlack",
			"cfMannequinRealisticBlue",
			"cfMannequinRealisticCoolGray",
			"cfMannequinRealisticEP02",
			"cfMannequinRealisticGray",
			"cfMannequinRealisticGreen",
			"cfMannequinRealisticPink",
			"cfMannequinRealisticPremade",
			"cfMannequinRealisticPurple",
			"cfMannequinRealisticRed",
			"cfMannequinRealisticYellow",
			"cfMannequinSimple",
			"cfMannequinSimpleBlack",
			"cfMannequinSimpleBlue",
			"cfMannequinSimpleCoolGray",
			"cfMannequinSimpleGray",
			"cfMannequinSimpleGreen",
			"cfMannequinSimplePink",
			"cfMannequinSimplePurple",
			"cfMannequinSimpleRed",
			"cfMannequinSimpleYellow",
			"cmEverydayBear",
			"cmEverydayCostumes",
			"cmLucasMunch",
			"cmMannequinRealistic",
			"cmMannequinRealisticBlack",
			"cmMannequinRealisticBlue",
			"cmMannequinRealisticCoolGray",
			"cmMannequinRealisticEP02",
			"cmMannequinRealisticGray",
			"cmMannequinRealisticGreen",
			"cmMannequinRealisticPink",
			"cmMannequinRealisticPremade",
			"cmMannequinRealisticPurple",
			"cmMannequinRealisticRed",
			"cmMannequinRealisticYellow",
			"cmMannequinSimple",
			"cmMannequinSimpleBlack",
			"cmMannequinSimpleBlue",
			"cmMannequinSimpleCoolGray",
			"cmMannequinSimpleGray",
			"cmMannequinSimpleGreen",
			"cmMannequinSimplePink",
			"cmMannequinSimplePurple",
			"cmMannequinSimpleRed",
			"cmMannequinSimpleYellow",
			"cmMaxVillareal",
			"efGeetaRayosa",
			"emJaquesVillareal",
			"tfDarlingWalsh",
			"tfLunaVillareal",
			"tfSofiaBjergsen",
			"tfYukiBehr",
			"tmHugoVillareal",
			"yfAnayaJang",
			"yfCandyBehr",
			"yfEdith",
			"yfEvaCapricciosa",
			"yfGhostOutfit01",
			"yfIkoYono",
			"yfJadeRosa",
			"yfJesminderBheeda",
			"yfMaaikeHaas",
			"yfMannequinCareer",
			"yfMannequinRealistic",
			"yfMannequinRealisticBlack",
			"yfMannequinRealisticBlue",
			"yfMannequinRealisticCoolGray",
			"yfMannequinRealisticEP02",
			"yfMannequinRealisticGray",
			"yfMannequinRealisticGreen",
			"yfMannequinRealisticPink",
			"yfMannequinRealisticPremade",
			"yfMannequinRealisticPurple",
			"yfMannequinRealisticRed",
			"yfMannequinRealisticYellow",
			"yfMannequinSimple",
			"yfMannequinSimpleBlack",
			"yfMannequinSimpleBlue",
			"yfMannequinSimpleCoolGray",
			"yfMannequinSimpleGray",
			"yfMannequinSimpleGreen",
			"yfMannequinSimplePink",
			"yfMannequinSimplePurple",
			"yfMannequinSimpleRed",
			"yfMannequinSimpleYellow",
			"yfMikoOjo",
			"yfMorganFyres",
			"yfPennyPizzazz",
			"yfSiobanFyres",
			"yfUlrikeFaust",
			"yfUniform_GP03_Chef",
			"yfUniform_GP03_Chef",
			"yfUniform_GP03_Host",
			"yfUniform_GP03_Host",
			"yfUniform_GP03_Waiter",
			"ymAkiraKibo",
			"ymAndyCampbells",
			"ymArunBheeda",
			"ymBaakoJang",
			"ymBjornBjergsen",
			"ymDiegoLobo",
			"ymGhostOutfit01",
			"ymGrimReaper",
			"ymGuntherMunch",
			"ymJoaquinLeChien",
			"ymJoelMeadows",
			"ymMannequinCareer",
			"ymMannequinRealistic",
			"ymMannequinRealisticBlack",
			"ymMannequinRealisticBlue",
			"ymMannequinRealisticCoolGray",
			"ymMannequinRealisticEP02",
			"ymMannequinRealisticGray",
			"ymMannequinRealisticGreen",
			"ymMannequinRealisticPink",
			"ymMannequinRealisticPremade",
			"ymMannequinRealisticPurple",
			"ymMannequinRealisticRed",
			"ymMannequinRealisticYellow",
			"ymMannequinSimple",
			"ymMannequinSimpleBlack",
			"ymMannequinSimpleBlue",
			"ymMannequinSimpleCoolGray",
			"ymMannequinSimpleGray",
			"ymMannequinSimpleGreen",
			"ymMannequinSimplePink",
			"ymMannequinSimplePurple",
			"ymMannequinSimpleRed",
			"ymMannequinSimpleYellow",
			"ymMarcusFlex",
			"ymPaoloRocher",
			"ymRajRayosa",
			"ymSalimBenali",
			"ymSergioRomeo",
			"ymUniform_GP03_Chef",
			"ymUniform_GP03_Chef",
			"ymUniform_GP03_Host",
			"ymUniform_GP03_Host",
			"ymUniform_GP03_Waiter",
			"ymUniform_GP03_Waiter",
			"ymWolfgangMunch"
		};

		/// <summary>
		/// Some names appear more than once in the table. Distinct removes the repeats, because
		/// ToDictionary throws on a duplicate key. The keys are the 64-bit FNV hashes of the names.
		/// </summary>
		public static Dictionary<ulong, string> InstanceLookup = InstanceNames.Distinct().ToDictionary(x => FNV.Hash64(x), x => x);

		public float SkinToneValShift { get => mSkinToneValShift; set { if (mSkinToneValShift == value) return; mSkinToneValShift = value; IsChanged = true; OnPropertyChanged(nameof(SkinToneValShift)); } }
		private float mSkinToneValShift;

		/// <summary>
		/// B1 to B3 have private setters and are set only by Read, for version 32 and above. Write
		/// sends back whatever values were last read.
		/// </summary>
		public byte B1 { get => mB1; private set { if (mB1 == value) return; mB1 = value; IsChanged = true; OnPropertyChanged(nameof(B1)); } }
		private byte mB1;

		public byte B2 { get => mB2; private set { if (mB2 == value) return; mB2 = value; IsChanged = true; OnPropertyChanged(nameof(B2)); } }
		private byte mB2;

		public byte B3 { get => mB3; private set { if (mB3 == value) return; mB3 = value; IsChanged = true; OnPropertyChanged(nameof(B3)); } }
		private byte mB3;

		public List<PronounItem> Pronouns { get => mPronouns; private set { if (Equals(mPronouns, value)) return; mPronouns = value; IsChanged = true; OnPropertyChanged(nameof(Pronouns)); } }
		private List<PronounItem> mPronouns;

		/// <summary>
		/// The name returned by ToString is Pronoun itself, or null when Pronoun is unset.
		/// </summary>
		public class PronounItem
		{
			public string Pronoun { get; set; }
			public override string ToString()
			{
				return Pronoun?.ToString();
			}
		}

		/// <summary>
		/// Both customization blobs are decoded with protobuf first, because sculpts and modifiers
		/// come from them, while every other field is copied straight from the saved sim.
		/// </summary>
		public static SimInfoResource FromSavedSim(EA.Draneto.Persistence.SimData source_sim)
		{
			EA.Draneto.Persistence.BlobSimFacialCustomizationData s_fac = null;
			using (var ms_f = new MemoryStream(source_sim.facial_attr))
				s_fac = ProtoBuf.Serializer.Deserialize<EA.Draneto.Persistence.BlobSimFacialCustomizationData>(ms_f);

			EA.Draneto.Persistence.BlobSimFacialCustomizationData s_gd_fac = null;
			using (var ms_gd = new MemoryStream(source_sim.genetic_data.sculpts_and_mods_attr))
				s_gd_fac = ProtoBuf.Serializer.Deserialize<EA.Draneto.Persistence.BlobSimFacialCustomizationData>(ms_gd);

			// Physique values arrive as comma-separated text, often ending in a comma, which is
			// trimmed before the split. They are parsed with the invariant culture so that "." is
			// always the decimal mark. The sim's string needs at least eight values and the
			// genetic string at least four, or indexing below throws.
			var s_physique = source_sim.physique.TrimEnd(',').Split(',').Select(p => Convert.ToSingle(p, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
			var g_physique = source_sim.genetic_data.physique.TrimEnd(',').Split(',').Select(p => Convert.ToSingle(p, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
			// Outfits are grouped by category, and each group becomes one OutfitEntry whose U is
			// left at 0. Inside each outfit, body types, part ids and colour shifts are zipped in
			// parallel, and Zip stops at the shortest sequence. For example, three body types and
			// three ids with no shifts give three parts, each with a ColorShift of 0. The chained
			// a.a.a.a.o reaches the original outfit through the four anonymous wrappers.
			var result = new SimInfoResource()
			{
				Age = new AgeGenderFlags(source_sim.age),
				Gender = new AgeGenderFlags(source_sim.gender),
				Flags = (byte)source_sim.flags,
				VoiceActor = source_sim.voice_actor,
				VoiceEffect = source_sim.voice_effect,
				VoicePitch = source_sim.voice_pitch,
				Version = kMaxVersion,
				Species = (Species)source_sim.extended_species,
				PhysiqueHeavy = s_physique[0],
				PhysiqueFit = s_physique[1],
				PhysiqueLean = s_physique[2],
				PhysiqueBony = s_physique[3],
				PhysiqueHipsWide = s_physique[4],
				PhysiqueHipsNarrow = s_physique[5],
				PhysiqueWaistWide = s_physique[6],
				PhysiqueWaistNarrow = s_physique[7],
				SkinTone = source_sim.skin_tone,
				SkinToneValShift = source_sim.skin_tone_val_shift,
				PrimaryAspiration = source_sim.primary_aspiration,
				Traits = source_sim.attributes.trait_tracker.trait_ids.ToList(),
				BodyModifiers = s_fac.body_modifiers.Select(b => new ModifierData() { ModifierKey = new ResourceKey(SimModifierResource.Type, 0, b.key), ModifierValue = b.amount }).ToList(),
				Sculpts = s_fac.sculpts?.Select(s => new ResourceKey(SculptResource.Type, 0, s))?.ToList() ?? new(),
				FaceModifiers = s_fac.face_modifiers.Select(f => new ModifierData() { ModifierKey = new ResourceKey(SimModifierResource.Type, 0, f.key), ModifierValue = f.amount }).ToList(),
				Pronouns = source_sim.pronouns?.pronouns?.Select(x => new PronounItem() { Pronoun = x.pronoun })?.ToList()
				?? Enumerable.Range(0, 5).Select(x => new PronounItem()).ToList(),
				Outfits = source_sim.outfits.outfits.GroupBy(ou => ou.category).Select(oc => new OutfitEntry()
				{
					Category = (OutfitCategory)oc.Key,
					Outfits = oc.Select(o => new { o, o.body_types_list.body_types })
								.Select(a => new { a, a.o.parts.ids })
								.Select(a => new { a, cs = a.a.o.part_shifts?.color_shift ?? new ulong[a.ids.Length] })
								.Select(a => new
								{
									a,
									subs = a.a.a.body_types.Zip(a.a.ids, (b, p) => new { b, p }).Zip(a.cs, (z, s) => new { z.b, z.p, s })
								})
								.Select(a => new OutfitData()
								{
									OutfitID = a.a.a.a.o.outfit_id,
									MatchHairStyle = (byte)(a.a.a.a.o.match_hair_style ? 1 : 0),
									Created = a.a.a.a.o.created,
									OutfitFlags = a.a.a.a.o.outfit_flags,
									PartDataList = a.subs.Select(sub => new OutfitPartData()
									{
										BodyType = (BodyType)sub.b,
										PartKey = new ResourceKey(CASPartResource.Type, GetCASPartGroup(CASPartResource.Type, sub.p), sub.p),
										ColorShift = sub.s
									}).ToList()
								}).ToList()
				}).ToList(),
				GeneticData = new GeneticData()
				{
					VoiceActor = source_sim.genetic_data.voice_actor,
					VoicePitch = source_sim.genetic_data.voice_pitch,
					Parts = source_sim.genetic_data.parts_list.parts.Select(p => new PartData()
					{
						PartKey = new ResourceKey(CASPartResource.Type, GetCASPartGroup(CASPartResource.Type, p.id), p.id),
						BodyType = (BodyType)p.body_type
					}).ToList(),
					Sculpts = s_gd_fac.sculpts?.Select(s => new ResourceKey(SculptResource.Type, 0, s))?.ToList() ?? new(),
					BodyModifiers = s_gd_fac.body_modifiers.Select(b => new ModifierData() { ModifierValue = b.amount, ModifierKey = new ResourceKey(SimModifierResource.Type, 0, b.key) }).ToList(),
					FaceModifiers = s_gd_fac.face_modifiers.Select(b => new ModifierData() { ModifierValue = b.amount, ModifierKey = new ResourceKey(SimModifierResource.Type, 0, b.key) }).ToList(),
					PhsyiqueHeavy = g_physique[0],
					PhysiqueFit = g_physique[1],
					PhysiqueLean = g_physique[2],
					PhysiqueBony = g_physique[3],
					GrowthParts = source_sim.genetic_data.growth_parts_list?.parts?.Select(p => new PartData()
					{
						PartKey = new ResourceKey(CASPartResource.Type, GetCASPartGroup(CASPartResource.Type, p.id), p.id),
						BodyType = (BodyType)p.body_type
					})?.ToList() ?? new(),
				},
				U2 = 1,
				U5 = 0xFFFF_FFFF,
				U6 = 1
			};
			// Pelt layers are copied only when the save has them. Otherwise the empty list from
			// the constructor stays in place. Each colour's uint is cast to int for FromArgb.
			if (source_sim.pelt_layers != null)
			{
				result.PeltLayers = source_sim.pelt_layers.layers.Select(l => new PeltLayerData()
				{
					Color = Color.FromArgb((int)l.color),
					LayerID = l.layer_id
				}).ToList();
			}
			var inst_str = "";
			// Young adult is tested first, and only one age letter is used. If none of the six
			// ages is set, no letter is added.
			if (result.Age.YoungAdult) inst_str += "y";
			else if (result.Age.Adult) inst_str += "a";
			else if (result.Age.Child) inst_str += "c";
			else if (result.Age.Toddler) inst_str += "p";
			else if (result.Age.Teen) inst_str += "t";
			else if (result.Age.Elder) inst_str += "e";

			// The gender letter is "m" or "f" only when exactly one of the two flags is set. Both
			// flags set, or neither set, gives "u".
			if (result.Gender.Male && !result.Gender.Female) inst_str += "m";
			else if (result.Gender.Female && !result.Gender.Male) inst_str += "f";
			else inst_str += "u";

			// The names are joined with no separator, so a young adult male with the name parts
			// "Ab" and "Cd" hashes "ymAbCd".
			inst_str += source_sim.first_name + source_sim.last_name;
			// This key instance is the base that ApplyOccultForm later extends, and it is what
			// DisplayName looks up.
			result.Key.Instance = FNV.Hash64(inst_str);
			return result;

		}

		/// <summary>
		/// Looks up a loaded file with this type and instance and takes its group. When none is
		/// found, it returns CloneEngine.GroupHighBit as the group.
		/// </summary>
		internal static uint GetCASPartGroup(uint type, ulong instance)
		{
			var part = AppModel.Instance.GlobalFiles.Find(type, instance);
			if (part != null) return part.Group;
			return CloneEngine.GroupHighBit;
		}

		/// <summary>
		/// Overwrites the appearance, voice, skin, outfits and genetics in place. Age, gender,
		/// species, traits, pronouns, aspiration, pelts and Version are kept, so FromSavedSim must
		/// have filled the base sim first.
		/// </summary>
		internal void ApplyOccultForm(EA.Draneto.Persistence.PersistableOccultTracker.OccultSimData source_sim)
		{
			EA.Draneto.Persistence.BlobSimFacialCustomizationData s_fac = null;
			using (var ms_f = new MemoryStream(source_sim.facial_attributes))
				s_fac = ProtoBuf.Serializer.Deserialize<EA.Draneto.Persistence.BlobSimFacialCustomizationData>(ms_f);

			EA.Draneto.Persistence.BlobSimFacialCustomizationData s_gd_fac = null;
			using (var ms_gd = new MemoryStream(source_sim.genetic_data.sculpts_and_mods_attr))
				s_gd_fac = ProtoBuf.Serializer.Deserialize<EA.Draneto.Persistence.BlobSimFacialCustomizationData>(ms_gd);

			// The physique text follows the same rules as in FromSavedSim: the sim's string needs
			// eight values and the genetic string needs four.
			var s_physique = source_sim.physique.TrimEnd(',').Split(',').Select(p => Convert.ToSingle(p, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
			var g_physique = source_sim.genetic_data.physique.TrimEnd(',').Split(',').Select(p => Convert.ToSingle(p, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
			SkinTone = source_sim.skin_tone;
			SkinToneValShift = source_sim.skin_tone_val_shift;
			Flags = (byte)source_sim.flags;
			VoiceActor = source_sim.voice_actor;
			VoiceEffect = source_sim.voice_effect;
			VoicePitch = source_sim.voice_pitch;
			PhysiqueHeavy = s_physique[0];
			PhysiqueFit = s_physique[1];
			PhysiqueLean = s_physique[2];
			PhysiqueBony = s_physique[3];
			PhysiqueHipsWide = s_physique[4];
			PhysiqueHipsNarrow = s_physique[5];
			PhysiqueWaistWide = s_physique[6];
			PhysiqueWaistNarrow = s_physique[7];
			SkinTone = source_sim.skin_tone;
			SkinToneValShift = source_sim.skin_tone_val_shift;
			BodyModifiers = s_fac.body_modifiers.Select(b => new ModifierData() { ModifierKey = new ResourceKey(SimModifierResource.Type, 0, b.key), ModifierValue = b.amount }).ToList();
			Sculpts = s_fac.sculpts?.Select(s => new ResourceKey(SculptResource.Type, 0, s))?.ToList() ?? new();
			FaceModifiers = s_fac.face_modifiers.Select(f => new ModifierData() { ModifierKey = new ResourceKey(SimModifierResource.Type, 0, f.key), ModifierValue = f.amount }).ToList();
			// Outfits are converted with the same grouping and zipping as in FromSavedSim, so the
			// two conversions must stay the same if either changes.
			Outfits = source_sim.outfits.outfits.GroupBy(ou => ou.category).Select(oc => new OutfitEntry()
			{
				Category = (OutfitCategory)oc.Key,
				Outfits = oc.Select(o => new { o, o.body_types_list.body_types })
								.Select(a => new { a, a.o.parts.ids })
								.Select(a => new { a, cs = a.a.o.part_shifts?.color_shift ?? new ulong[a.ids.Length] })
								.Select(a => new
								{
									a,
									subs = a.a.a.body_types.Zip(a.a.ids, (b, p) => new { b, p }).Zip(a.cs, (z, s) => new { z.b, z.p, s })
								})
								.Select(a => new OutfitData()
								{
									OutfitID = a.a.a.a.o.outfit_id,
									MatchHairStyle = (byte)(a.a.a.a.o.match_hair_style ? 1 : 0),
									Created = a.a.a.a.o.created,
									OutfitFlags = a.a.a.a.o.outfit_flags,
									PartDataList = a.subs.Select(sub => new OutfitPartData()
									{
										BodyType = (BodyType)sub.b,
										PartKey = new ResourceKey(CASPartResource.Type, GetCASPartGroup(CASPartResource.Type, sub.p), sub.p),
										ColorShift = sub.s
									}).ToList()
								}).ToList()
			}).ToList();
			// A new GeneticData replaces the old one, and GrowthParts is not set here, so it keeps
			// whatever a new GeneticData starts with.
			GeneticData = new GeneticData()
			{
				VoiceActor = source_sim.genetic_data.voice_actor,
				VoicePitch = source_sim.genetic_data.voice_pitch,
				Parts = source_sim.genetic_data.parts_list.parts.Select(p => new PartData()
				{
					PartKey = new ResourceKey(CASPartResource.Type, GetCASPartGroup(CASPartResource.Type, p.id), p.id),
					BodyType = (BodyType)p.body_type
				}).ToList(),
				Sculpts = s_gd_fac.sculpts?.Select(s => new ResourceKey(SculptResource.Type, 0, s))?.ToList() ?? new(),
				BodyModifiers = s_gd_fac.body_modifiers.Select(b => new ModifierData() { ModifierValue = b.amount, ModifierKey = new ResourceKey(SimModifierResource.Type, 0, b.key) }).ToList(),
				FaceModifiers = s_gd_fac.face_modifiers.Select(b => new ModifierData() { ModifierValue = b.amount, ModifierKey = new ResourceKey(SimModifierResource.Type, 0, b.key) }).ToList(),
				PhsyiqueHeavy = g_physique[0],
				PhysiqueFit = g_physique[1],
				PhysiqueLean = g_physique[2],
				PhysiqueBony = g_physique[3],
			};

			// The occult type is cast through int to the flag enum. Its ToString gives the member
			// name, or the number when the value is not a named member.
			var f = (OccultBitField.Flag)(int)source_sim.occult_type;
			// The current instance hash is extended with "_" and the flag name, so each occult
			// form gets its own instance derived from the base sim. Calling this twice chains two
			// suffixes onto the hash.
			Key.Instance = FNV.Hash64(Key.Instance, "_" + f.ToString());
		}
	}
}
