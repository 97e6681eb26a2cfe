/*
 * Reads and writes a binary resource made of a fixed header followed by a byte-counted list of
 * fixed-size Item records, and exposes every field as a property that raises change notifications.
 * Read fills the properties in stream order and Write emits them in the same order, so the two
 * methods must always change together. Version is read first because it decides whether the
 * OccultTypes word exists: that word is read and written only when Version is above 14. After the
 * count byte, each Item reads or writes its own 42-byte record, in list order.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace SolneNia.Data.IO.CAS
{
    /// <summary>
    /// A version-15 header is eight 4-byte words plus the 8-byte atlas key, 40 bytes in all, and a
    /// version-14 header drops the occult word for 36 bytes. One count byte and 42 bytes per Item
    /// follow, so a version-15 resource with two items is 40 + 1 + 84 = 125 bytes.
    /// </summary>
    public class SimHotspotControlResource : PackedResource, IVersionResource, IDisplayName
    {
        /// <summary>
        /// Resource type id passed to ResourceKey by the parameterless constructor; it is a static
        /// field, so every default-constructed instance gets whatever value it holds at that
        /// moment.
        /// </summary>
        public static uint Type = 0x8B18FF6E;

        List<Item> _Items;
        uint _Version;
        AgeGenderFlags _AgeGenderFlags;
        /// <summary>
        /// Created here so it is never null. When Read sees Version 14 or lower it leaves this
        /// object untouched, so it keeps zero or whatever an earlier Read stored.
        /// </summary>
        OccultBitField _OccultTypes = new OccultBitField(0);
        Species _Species;
        uint _U2;
        uint _U3;
        uint _U4;
        ulong _CASHotSpotAtlasKey;
        uint _U5;

        /// <summary>
        /// Starts with an empty item list, zero age/gender flags and Version 15, so a new resource
        /// writes the occult word. These values go through the setters, so IsChanged is already
        /// true when construction ends.
        /// </summary>
        public SimHotspotControlResource(IResourceKey key) : base(key)
        {
            Items = new List<Item>();
            AgeGenderFlags = new AgeGenderFlags(0);

            Version = 15;
        }

        /// <summary>
        /// Builds the key from the static Type id, so an instance made this way always has this
        /// resource's type.
        /// </summary>
        public SimHotspotControlResource() : this(new ResourceKey(Type))
        {
        }

        public List<Item> Items
        {
            get => this._Items;
            set
            {
                // object.Equals on two lists compares references. Assigning the same list instance
                // is ignored, and adding or removing items never raises this notification.
                if (object.Equals(this._Items, value))
                    return;
                this._Items = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(Items));
            }
        }
        public uint Version
        {
            get => this._Version;
            set
            {
                // The int casts compare the 32-bit patterns. An equal value returns early, leaving
                // IsChanged and the notification alone; the other numeric setters here work the
                // same way.
                if ((int)this._Version == (int)value)
                    return;
                this._Version = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(Version));
            }
        }
        public AgeGenderFlags AgeGenderFlags
        {
            get => this._AgeGenderFlags;
            set
            {
                if (object.Equals(this._AgeGenderFlags, value))
                    return;
                this._AgeGenderFlags = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(AgeGenderFlags));
            }
        }
        public OccultBitField OccultTypes
        {
            get => this._OccultTypes;
            set
            {
                if (object.Equals(this._OccultTypes, value))
                    return;
                this._OccultTypes = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(OccultTypes));
            }
        }
        public Species Species
        {
            get => this._Species;
            set
            {
                if ((int)this._Species == (int)value)
                    return;
                this._Species = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(Species));
            }
        }
        public uint U2
        {
            get => this._U2;
            set
            {
                if ((int)this._U2 == (int)value)
                    return;
                this._U2 = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(U2));
            }
        }
        public uint U3
        {
            get => this._U3;
            set
            {
                if ((int)this._U3 == (int)value)
                    return;
                this._U3 = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(U3));
            }
        }
        public uint U4
        {
            get => this._U4;
            set
            {
                if ((int)this._U4 == (int)value)
                    return;
                this._U4 = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(U4));
            }
        }
        public ulong CASHotSpotAtlasKey
        {
            get => this._CASHotSpotAtlasKey;
            set
            {
                if ((long)this._CASHotSpotAtlasKey == (long)value)
                    return;
                this._CASHotSpotAtlasKey = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(CASHotSpotAtlasKey));
            }
        }
        public uint U5
        {
            get => this._U5;
            set
            {
                if ((int)this._U5 == (int)value)
                    return;
                this._U5 = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(U5));
            }
        }

        /// <summary>
        /// Looks up a name for this resource's key and returns an empty string when the lookup
        /// gives null.
        /// </summary>
        public string DisplayName => CASResourceNameLookup.GetName(Key) ?? "";

        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);

            // Goes through the setter first because the occult test below depends on the value
            // just read.
            Version = br.ReadUInt32();
            this.CheckVersion(0x0F, 0);
            // Sets Value on the existing flags object instead of assigning a new one, so this
            // class's AgeGenderFlags setter and its notification do not run. The constructor
            // guarantees the object exists.
            AgeGenderFlags.Value = br.ReadUInt32();
            // C# accepts any number in an enum cast, so a Species word not in the enum still
            // survives a read/write round trip.
            Species = (Species)br.ReadUInt32();
            // Only version 15 and up carry the occult word; for Version 14 the next four bytes
            // already belong to U2.
            if (Version > 14)
                OccultTypes.Value = br.ReadUInt32();
            U2 = br.ReadUInt32();
            U3 = br.ReadUInt32();
            U4 = br.ReadUInt32();
            CASHotSpotAtlasKey = br.ReadUInt64();
            U5 = br.ReadUInt32();

            // One byte holds the item count, so 0 to 255 items follow.
            var ucnt = br.ReadByte();
            // Clears the current list in place so a repeated Read replaces the items instead of
            // appending. The list instance stays the same, so no Items notification fires.
            Items.Clear();

            for (var i = 0; i < ucnt; ++i)
            {
                // Each record is two bytes, two 4-byte floats and four 8-byte ids, read back to
                // back.
                var item = new Item();
                item.Read(stream);
                Items.Add(item);
            }
        }

        public override void Write(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);

            br.Write(Version);
            br.Write(AgeGenderFlags.Value);
            br.Write((uint)Species);
            // Uses the same test as Read, so the header length follows the current Version:
            // setting Version to 14 before writing drops the occult word.
            if (Version > 14)
                br.Write(OccultTypes.Value);
            br.Write(U2);
            br.Write(U3);
            br.Write(U4);
            br.Write(CASHotSpotAtlasKey);
            br.Write(U5);

            // Written as one byte to match what Read expects; Items must hold 0 to 255 entries for
            // this count to agree with the records written after it.
            br.Write((byte)Items.Count);

            foreach (var item in Items)
                item.Write(stream);
        }

        /// <summary>
        /// One fixed-size record of the outer item list. Its layout does not depend on the outer
        /// Version.
        /// </summary>
        public class Item : Serializable
        {
            byte _U1;
            byte _U2;
            float _F1;
            float _F2;
            ulong _ModifierInstanceId1;
            ulong _ModifierInstanceId2;
            ulong _ModifierInstanceId3;
            ulong _ModifierInstanceId4;

            public byte U1
            {
                get => this._U1;
                set
                {
                    if (this._U1 == value)
                        return;
                    this._U1 = value;
                    this.IsChanged = true;
                    this.OnPropertyChanged(nameof(U1));
                }
            }
            public byte U2
            {
                get => this._U2;
                set
                {
                    if (this._U2 == value)
                        return;
                    this._U2 = value;
                    this.IsChanged = true;
                    this.OnPropertyChanged(nameof(U2));
                }
            }
            public float F1
            {
                get => this._F1;
                set
                {
                    if (this._F1 == value)
                        return;
                    this._F1 = value;
                    this.IsChanged = true;
                    this.OnPropertyChanged(nameof(F1));
                }
            }
            public float F2
            {
                get => this._F2;
                set
                {
                    if (this._F2 == value)
                        return;
                    this._F2 = value;
                    this.IsChanged = true;
                    this.OnPropertyChanged(nameof(F2));
                }
            }
            public ulong ModifierInstanceId1
            {
                get => this._ModifierInstanceId1;
                set
                {
                    if ((long)this._ModifierInstanceId1 == (long)value)
                        return;
                    this._ModifierInstanceId1 = value;
                    this.IsChanged = true;
                    this.OnPropertyChanged(nameof(ModifierInstanceId1));
                }
            }
            public ulong ModifierInstanceId2
            {
                get => this._ModifierInstanceId2;
                set
                {
                    if ((long)this._ModifierInstanceId2 == (long)value)
                        return;
                    this._ModifierInstanceId2 = value;
                    this.IsChanged = true;
                    this.OnPropertyChanged(nameof(ModifierInstanceId2));
                }
            }
            public ulong ModifierInstanceId3
            {
                get => this._ModifierInstanceId3;
                set
                {
                    if ((long)this._ModifierInstanceId3 == (long)value)
                        return;
                    this._ModifierInstanceId3 = value;
                    this.IsChanged = true;
                    this.OnPropertyChanged(nameof(ModifierInstanceId3));
                }
            }
            public ulong ModifierInstanceId4
            {
                get => this._ModifierInstanceId4;
                set
                {
                    if ((long)this._ModifierInstanceId4 == (long)value)
                        return;
                    this._ModifierInstanceId4 = value;
                    this.IsChanged = true;
                    this.OnPropertyChanged(nameof(ModifierInstanceId4));
                }
            }

            /// <summary>
            /// The order here is the record layout and must match Write exactly; moving one read
            /// shifts every field after it.
            /// </summary>
            public override void Read(Stream stream)
            {
                var br = new BinaryStreamWrapper(stream);

                U1 = br.ReadByte();
                U2 = br.ReadByte();
                F1 = br.ReadFloat();
                F2 = br.ReadFloat();
                ModifierInstanceId1 = br.ReadUInt64();
                ModifierInstanceId2 = br.ReadUInt64();
                ModifierInstanceId3 = br.ReadUInt64();
                ModifierInstanceId4 = br.ReadUInt64();
            }

            /// <summary>
            /// Mirrors Read field for field, so each item always writes the 42 bytes Read consumes.
            /// </summary>
            public override void Write(Stream stream)
            {
                var br = new BinaryStreamWrapper(stream);

                br.Write(U1);
                br.Write(U2);
                br.Write(F1);
                br.Write(F2);
                br.Write(ModifierInstanceId1);
                br.Write(ModifierInstanceId2);
                br.Write(ModifierInstanceId3);
                br.Write(ModifierInstanceId4);
            }
        }
    }
}
