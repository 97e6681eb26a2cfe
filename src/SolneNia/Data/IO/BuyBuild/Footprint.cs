/*
 * Reads, writes and deep-copies one polygon of a footprint, and wraps its packed flag word in
 * named boolean switches. FootprintPolygon's Read and Write must walk the same fixed field order,
 * because the stream carries no field names or lengths beyond the single-byte point count. In
 * memory, Bounds keeps height in the Y component and the floor plane in X and Z. The file lists
 * the two horizontal ranges first and the height range last, so Read and Write swap components to
 * match. FootprintPoint's X and Y are floor-plane coordinates, matching Bounds.X and Bounds.Z.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Numerics;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// Each setter returns early when the new value equals the old one, so only a real change sets
    /// IsChanged and raises PropertyChanged.
    /// </summary>
    [ExpandableObject]
    public class FootprintPolygon : Serializable
    {
        BoundingBox _bounds = new BoundingBox();
        /// <summary>
        /// Code that writes Bounds.Min or Bounds.Max on the existing box does not pass through this
        /// setter, so that change raises no notification here.
        /// </summary>
        public BoundingBox Bounds { get => _bounds; set { if (object.Equals(_bounds, value)) return; _bounds = value; IsChanged = true; OnPropertyChanged(nameof(Bounds)); } }
        private uint _nameHash;
        [Category("Basic")]
        public uint NameHash { get => _nameHash; set { if (_nameHash == value) return; _nameHash = value; IsChanged = true; OnPropertyChanged(nameof(NameHash)); } }
        private byte _priority;
        public byte Priority { get => _priority; set { if (_priority == value) return; _priority = value; IsChanged = true; OnPropertyChanged(nameof(Priority)); } }
        FootprintPolygonFlags _flags = new FootprintPolygonFlags();
        public FootprintPolygonFlags Flags { get => _flags; set { if (object.Equals(_flags, value)) return; _flags = value; IsChanged = true; OnPropertyChanged(nameof(Flags)); } }
        List<FootprintPoint> _pointList = new List<FootprintPoint>();
        [Category("Basic")]
        public List<FootprintPoint> PointList { get => _pointList; set { if (object.Equals(_pointList, value)) return; _pointList = value; IsChanged = true; OnPropertyChanged(nameof(PointList)); } }
        IntersectionFlags _intersectionType = new IntersectionFlags();
        public IntersectionFlags IntersectionType { get => _intersectionType; set { if (object.Equals(_intersectionType, value)) return; _intersectionType = value; IsChanged = true; OnPropertyChanged(nameof(IntersectionType)); } }
        IntersectionFlags _intersectionFlags = new IntersectionFlags();
        public IntersectionFlags IntersectionFlags { get => _intersectionFlags; set { if (object.Equals(_intersectionFlags, value)) return; _intersectionFlags = value; IsChanged = true; OnPropertyChanged(nameof(IntersectionFlags)); } }
        SurfaceTypeFlags _surfaceTypeFlags = new SurfaceTypeFlags();
        public SurfaceTypeFlags SurfaceTypeFlags { get => _surfaceTypeFlags; set { if (object.Equals(_surfaceTypeFlags, value)) return; _surfaceTypeFlags = value; IsChanged = true; OnPropertyChanged(nameof(SurfaceTypeFlags)); } }
        uint _surfaceAttributeFlags;
        public uint SurfaceAttributeFlags { get => _surfaceAttributeFlags; set { if (_surfaceAttributeFlags == value) return; _surfaceAttributeFlags = value; IsChanged = true; OnPropertyChanged(nameof(SurfaceAttributeFlags)); } }
        byte _levelOffset;
        public byte LevelOffset { get => _levelOffset; set { if (_levelOffset == value) return; _levelOffset = value; IsChanged = true; OnPropertyChanged(nameof(LevelOffset)); } }

        /// <summary>
        /// Fields are read in exactly the order Write emits them; adding or moving a field in one
        /// method without the other shifts every later value in the stream.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
            NameHash = reader.ReadUInt32();
            Priority = reader.ReadByte();
            Flags = new FootprintPolygonFlags(reader.ReadUInt32());

            // The point count is a single byte, so a stored polygon holds 0 to 255 points; zero
            // leaves PointList empty.
            byte cnt = reader.ReadByte();
            PointList = new List<FootprintPoint>();
            for (int i = 0; i < cnt; i++)
            {
                FootprintPoint pnt = new FootprintPoint();
                pnt.X = reader.ReadFloat();
                pnt.Y = reader.ReadFloat();
                PointList.Add(pnt);
            }

            IntersectionType = new IntersectionFlags(reader.ReadUInt32());
            IntersectionFlags = new IntersectionFlags(reader.ReadUInt32());
            SurfaceTypeFlags = new SurfaceTypeFlags(reader.ReadUInt32());
            SurfaceAttributeFlags = reader.ReadUInt32();
            LevelOffset = reader.ReadByte();

            // The file gives minx, miny, maxx, maxy, then minz, maxz, and the file's z range
            // becomes Vector3.Y. For example, the floats 1,2,3,4,5,6 give Min=(1,5,2) and
            // Max=(3,6,4).
            Bounds = new BoundingBox();
            var minx = reader.ReadFloat();
            var miny = reader.ReadFloat();
            var maxx = reader.ReadFloat();
            var maxy = reader.ReadFloat();
            var minz = reader.ReadFloat();
            var maxz = reader.ReadFloat();
            Bounds.Min = new Vector3(minx, minz, miny);
            Bounds.Max = new Vector3(maxx, maxz, maxy);
        }

        /// <summary>
        /// Mirrors Read field for field, so a polygon read and then written reproduces the same
        /// layout.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(NameHash);
            writer.Write(Priority);
            writer.Write(Flags.Value);

            // The count is written as one byte to match the single-byte count that Read expects.
            writer.Write((byte)PointList.Count);
            foreach (var point in PointList)
            {
                writer.Write(point.X);
                writer.Write(point.Y);
            }

            writer.Write(IntersectionType.Value);
            writer.Write(IntersectionFlags.Value);
            writer.Write(SurfaceTypeFlags.Value);
            writer.Write(SurfaceAttributeFlags);
            writer.Write(LevelOffset);
            // Written as Min.X, Min.Z, Max.X, Max.Z, then Min.Y, Max.Y, which undoes the component
            // swap done in Read.
            writer.Write(Bounds.Min.X);
            writer.Write(Bounds.Min.Z);
            writer.Write(Bounds.Max.X);
            writer.Write(Bounds.Max.Z);
            writer.Write(Bounds.Min.Y);
            writer.Write(Bounds.Max.Y);
        }

        /// <summary>
        /// Shows the hash as eight upper-case hex digits; for example, NameHash 0x1A2B with four
        /// points gives "00001A2B Points[4]".
        /// </summary>
        public override string ToString()
        {
            return $"{NameHash:X8} Points[{PointList.Count}]";
        }

        /// <summary>
        /// Builds new bounds, new flag objects and new points rather than sharing the source's, so
        /// later edits to the copy's Bounds or points leave this polygon unchanged. Unlink depends
        /// on this when it adjusts the heights of copied template polygons.
        /// </summary>
        public FootprintPolygon Copy()
        {
            FootprintPolygon src = this;
            FootprintPolygon dst = new FootprintPolygon
            {
                Bounds = new BoundingBox
                {
                    Min = src.Bounds.Min,
                    Max = src.Bounds.Max
                },
                Flags = new FootprintPolygonFlags
                {
                    Value = src.Flags.Value
                },
                IntersectionFlags = new IntersectionFlags
                {
                    Value = src.IntersectionFlags.Value
                },
                IntersectionType = new IntersectionFlags
                {
                    Value = src.IntersectionType.Value
                },
                LevelOffset = src.LevelOffset,
                NameHash = src.NameHash,
                Priority = src.Priority,
                SurfaceAttributeFlags = src.SurfaceAttributeFlags,
                SurfaceTypeFlags = new SurfaceTypeFlags
                {
                    Value = src.SurfaceTypeFlags.Value
                },
                PointList = new List<FootprintPoint>(src.PointList.Select(x => new FootprintPoint
                {
                    X = x.X,
                    Y = x.Y,
                }))
            };
            return dst;
        }
    }

    /// <summary>
    /// Holds the raw flag word as an enum, and each boolean property reads or writes one bit of it.
    /// Value casts the uint straight to the enum and back, so bits with no named member survive a
    /// Read/Write round trip.
    /// </summary>
    [ExpandableObject()]
    public class FootprintPolygonFlags
    {
        /// <summary>
        /// Each member is one bit; for example, Placement plus Enabled is 1 | 4 = 5.
        /// </summary>
        [Flags]
        enum Flag : int
        {
            Placement = 1 << 0,
            Pathing = 1 << 1,
            Enabled = 1 << 2,
            Discouraged = 1 << 3,
            LandingStrip = 1 << 4,
            NoRaycast = 1 << 5,
            PlacementsSlotted = 1 << 6,
            Encouraged = 1 << 7,
            TerrainCutout = 1 << 8,
        }

        private Flag _value;

        /// <summary>
        /// The default of 0 clears every flag.
        /// </summary>
        public FootprintPolygonFlags(uint value = 0)
        {
            Value = value;
        }

        public bool Placement
        {
            get => _value.HasFlag(Flag.Placement);
            // The result of FlagSet is stored back into _value; the enum field is a value, so
            // discarding the result would leave the flags unchanged.
            set => _value = _value.FlagSet(Flag.Placement, value);
        }

        public bool Pathing
        {
            get => _value.HasFlag(Flag.Pathing);
            set => _value = _value.FlagSet(Flag.Pathing, value);
        }

        public bool Enabled
        {
            get => _value.HasFlag(Flag.Enabled);
            set => _value = _value.FlagSet(Flag.Enabled, value);
        }

        public bool Discouraged
        {
            get => _value.HasFlag(Flag.Discouraged);
            set => _value = _value.FlagSet(Flag.Discouraged, value);
        }

        public bool LandingStrip
        {
            get => _value.HasFlag(Flag.LandingStrip);
            set => _value = _value.FlagSet(Flag.LandingStrip, value);
        }

        public bool NoRaycast
        {
            get => _value.HasFlag(Flag.NoRaycast);
            set => _value = _value.FlagSet(Flag.NoRaycast, value);
        }

        public bool PlacementsSlotted
        {
            get => _value.HasFlag(Flag.PlacementsSlotted);
            set => _value = _value.FlagSet(Flag.PlacementsSlotted, value);
        }

        public bool Encouraged
        {
            get => _value.HasFlag(Flag.Encouraged);
            set => _value = _value.FlagSet(Flag.Encouraged, value);
        }

        public bool TerrainCutout
        {
            get => _value.HasFlag(Flag.TerrainCutout);
            set => _value = _value.FlagSet(Flag.TerrainCutout, value);
        }

        /// <summary>
        /// This is the form written to and read from the stream by FootprintPolygon.
        /// </summary>
        public uint Value { get => (uint)_value; set => _value = (Flag)value; }
    }
}
