/*
 * Reads and writes a count-prefixed list of light placement records, each with an id, a definition
 * instance, an orientation, a position and a run of numeric fields. WorldLightsInfo handles the
 * list count, and each Item serialises its own fields in a fixed order. In that order a flag bit
 * decides whether two trailing values are present. Item setters record changes and raise property
 * notifications. DefinitionName resolves the definition instance against the loaded game files for
 * display.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Numerics;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared
{
    public class WorldLightsInfo : PackedResource
    {
        /// <summary>
        /// One record. Read and Write must keep the same field order, because the layout has no
        /// per-field tags.
        /// </summary>
        public class Item : Serializable
        {
            private uint flags;
            private ulong objectId;
            private uint u1;
            private ulong definitionInstance;
            private Quaternion orientation;
            private Vector3 position;
            private float f8;
            private float f9;
            private float f10;
            private float f11;
            private float f12;
            private float f13;
            private float f14;
            private ushort s1;
            private uint u4;
            private uint u5;

            /// <summary>
            /// Calls DefinitionName, so printing an item searches the game files.
            /// </summary>
            public override string ToString() => $"{DefinitionName}#{ObjectId}";
            /// <summary>
            /// Every Item property follows this pattern: assigning the current value does nothing,
            /// and any other value is stored, sets IsChanged and raises a notification.
            /// </summary>
            public uint Flags
            {
                get { return flags; }
                set
                {
                    if (flags == value)
                        return;

                    flags = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            public ulong ObjectId
            {
                get { return objectId; }
                set
                {
                    if (objectId == value)
                        return;

                    objectId = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            public uint U1
            {
                get { return u1; }
                set
                {
                    if (u1 == value)
                        return;

                    u1 = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            /// <summary>
            /// DefinitionName is derived from this value, so its notification is raised as well.
            /// </summary>
            public ulong DefinitionInstance
            {
                get { return definitionInstance; }
                set
                {
                    if (definitionInstance == value)
                        return;

                    definitionInstance = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(DefinitionName));
                    OnPropertyChanged();
                }
            }

            /// <summary>
            /// Quaternion equality compares all four components, so changing any one of them counts
            /// as a change.
            /// </summary>
            public Quaternion Orientation
            {
                get { return orientation; }
                set
                {
                    if (orientation == value)
                        return;

                    orientation = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            public Vector3 Position
            {
                get { return position; }
                set
                {
                    if (position == value)
                        return;

                    position = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            /// <summary>
            /// For the float properties, NaN never equals itself, so assigning NaN always marks the
            /// item changed, even when it already holds NaN.
            /// </summary>
            public float F8
            {
                get { return f8; }
                set
                {
                    if (f8 == value)
                        return;

                    f8 = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            public float F9
            {
                get { return f9; }
                set
                {
                    if (f9 == value)
                        return;

                    f9 = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            public float F10
            {
                get { return f10; }
                set
                {
                    if (f10 == value)
                        return;

                    f10 = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            public float F11
            {
                get { return f11; }
                set
                {
                    if (f11 == value)
                        return;

                    f11 = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            public float F12
            {
                get { return f12; }
                set
                {
                    if (f12 == value)
                        return;

                    f12 = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            public float F13
            {
                get { return f13; }
                set
                {
                    if (f13 == value)
                        return;

                    f13 = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            public float F14
            {
                get { return f14; }
                set
                {
                    if (f14 == value)
                        return;

                    f14 = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            public ushort S1
            {
                get { return s1; }
                set
                {
                    if (s1 == value)
                        return;

                    s1 = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            /// <summary>
            /// U4 and U5 are only read or written when bit value 8 of Flags is set. Otherwise they
            /// keep their current values and are left out of the stream.
            /// </summary>
            public uint U4
            {
                get { return u4; }
                set
                {
                    if (u4 == value)
                        return;

                    u4 = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            public uint U5
            {
                get { return u5; }
                set
                {
                    if (u5 == value)
                        return;

                    u5 = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            /// <summary>
            /// Finds an ObjectDefinitionResource with this instance through the global AppModel and
            /// returns its Name. It returns an empty string when no file is found or the data or
            /// name is null.
            /// </summary>
            public string DefinitionName =>
                AppModel.Instance.GameFiles.Find(ObjectDefinitionResource.Type, DefinitionInstance)?
                    .Data<ObjectDefinitionResource>()?.Name ?? "";

            /// <summary>
            /// Deserializes from a stream.
            /// </summary>
            /// <param name="stream">The source stream to read from.</param>
            public override void Read(Stream stream)
            {
                var io = new BinaryStreamWrapper(stream);

                // Fields are read in stream order, and Flags is read first because the optional
                // tail depends on it.
                Flags = io.ReadUInt32();
                ObjectId = io.ReadUInt64();
                U1 = io.ReadUInt32();
                DefinitionInstance = io.ReadUInt64();
                // Orientation and position go through Sims4GeometryIOExt, matching
                // SerializeQuaternion and SerializeVector3 in Write.
                Orientation = Sims4GeometryIOExt.DeserializeQuaternion(io);
                Position = Sims4GeometryIOExt.DeserializeVector3(io);
                F8 = io.ReadFloat();
                F9 = io.ReadFloat();
                F10 = io.ReadFloat();
                F11 = io.ReadFloat();
                F12 = io.ReadFloat();
                F13 = io.ReadFloat();
                F14 = io.ReadFloat();
                // S1 is a 16-bit value, so it ends the fixed part on a two-byte boundary, not a
                // four-byte one.
                S1 = io.ReadUInt16();

                // Flags 0x9 has bit 8 set, so two more uint32 values follow; flags 0x7 does not,
                // so the record ends after S1.
                if ((Flags & 8) != 0)
                {
                    U4 = io.ReadUInt32();
                    U5 = io.ReadUInt32();
                }

            }

            /// <summary>
            /// Serializes to a stream.
            /// </summary>
            /// <param name="stream">The destination stream to write to.</param>
            public override void Write(Stream stream)
            {
                var io = new BinaryStreamWrapper(stream);

                // Mirrors Read field for field, so a record read and then written keeps the same
                // byte layout.
                io.Write(Flags);
                io.Write(ObjectId);
                io.Write(U1);
                io.Write(DefinitionInstance);
                io.SerializeQuaternion(Orientation);
                io.SerializeVector3(Position);
                io.Write(F8);
                io.Write(F9);
                io.Write(F10);
                io.Write(F11);
                io.Write(F12);
                io.Write(F13);
                io.Write(F14);
                io.Write(S1);
                // Tested on the current Flags, so clearing bit 8 before writing drops U4 and U5
                // from the output.
                if ((Flags & 8) != 0)
                {
                    io.Write(U4);
                    io.Write(U5);
                }
            }
        }

        public static uint Type = 0x18F3C673;

        /// <summary>
        /// Starts empty in the constructor, so Read and Write can use it without a null check.
        /// </summary>
        private List<Item> items;

        /// <summary>
        /// Creates a new instance based on the specified resource key.
        /// </summary>
        /// <param name="key"></param>
        public WorldLightsInfo(IResourceKey key)
            : base(key)
        {
            Items = new List<Item>();
        }

        /// <summary>
        /// Creates a new instance based on the default resource key of this type.
        /// </summary>
        public WorldLightsInfo()
            : this(new ResourceKey(Type))
        {

        }

        public List<Item> Items
        {
            get { return items; }
            set
            {
                // Equals on lists compares references, so only assigning a different list object
                // raises a notification.
                if (Equals(items, value))
                    return;

                items = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Deserializes from a stream.
        /// </summary>
        /// <param name="stream">The source stream to read from.</param>
        public override void Read(Stream stream)
        {
            var io = new BinaryStreamWrapper(stream);

            // The count is a signed 32-bit value and no version field comes before it, unlike the
            // sibling resources. A count of zero or less reads no items.
            var n = io.ReadInt32();
            for ( var i=0; i < n; i++)
            {
                var item = new Item();
                // Each item reads from the same stream right after the previous one, and the
                // result is appended to Items.
                item.Read(stream);
                Items.Add(item);
            }
        }

        /// <summary>
        /// Serializes to a stream.
        /// </summary>
        /// <param name="stream">The destination stream to write to.</param>
        public override void Write(Stream stream)
        {
            var io = new BinaryStreamWrapper(stream);
            
            // Count is written first and then each item in list order, which is the layout Read
            // expects.
            io.Write(Items.Count);
            foreach (var i in Items)
                i.Write(stream);
        }
    }
}
