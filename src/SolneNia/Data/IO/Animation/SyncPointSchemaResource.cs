/*
 * Holds a list of sync points, each a target id with a value and a timecode, stored as a signed
 * 32-bit count followed by one 12-byte record (uint32, float, float) per point. The resource reads
 * and writes the records inline, in the same field order SyncPoint.Read and SyncPoint.Write use on
 * their own, so both paths give the same bytes. The Points list is created once in the constructor
 * and only cleared and refilled by Read, because its setter is private.
 */
using IronSnappy;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Animation
{
    public class SyncPoint : Serializable
    {
        private uint target;
        private float value;
        private float timecode;

        /// <summary>
        /// Each setter returns early when the value is unchanged; otherwise it stores the value,
        /// sets IsChanged and raises the property-changed notice.
        /// </summary>
        public uint Target { get => target; set { if (target == value) return; target = value; IsChanged = true; OnPropertyChanged(); } }
        public float Value { get => value; set { if (this.value == value) return; this.value = value; IsChanged = true; OnPropertyChanged(); } }
        public float Timecode { get => timecode; set { if (this.timecode == value) return; this.timecode = value; IsChanged = true; OnPropertyChanged(); } }

        public SyncPoint() { }

        public SyncPoint(uint u1, float x, float y)
        {
            Target = u1;
            Value = x;
            Timecode = y;
        }

        /// <summary>
        /// Reads exactly 12 bytes, in the same order Write emits them.
        /// </summary>
        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            Target = r.ReadUInt32();
            Value = r.ReadFloat();
            Timecode = r.ReadFloat();
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            w.Write(Target);
            w.Write(Value);
            w.Write(Timecode);
        }
    }

    public class SyncPointSchemaResource : PackedResource
    {

        /// <summary>
        /// Resource type id that the parameterless constructor puts into a new ResourceKey.
        /// </summary>
        public static uint Type = 0x2D277213;


        private List<SyncPoint> points;

        public List<SyncPoint> Points { get => points; private set { if (Equals(points, value)) return; points = value; IsChanged = true; OnPropertyChanged(); } }

        public SyncPointSchemaResource(IResourceKey key) : base(key)
        {
            // The list must exist before Read, which clears it rather than replacing it.
            Points = new List<SyncPoint>();
        }

        public SyncPointSchemaResource() : this(new ResourceKey(Type))
        {
        }

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            // A zero or negative count leaves Points empty because the loop never runs; a count of
            // 2 consumes 4 + 2 × 12 = 28 bytes.
            var count = r.ReadInt32();
            Points.Clear();
            for (int i = 0; i < count; i++)
                Points.Add(new SyncPoint()
                {
                    Target = r.ReadUInt32(),
                    Value = r.ReadFloat(),
                    Timecode = r.ReadFloat(),
                });
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            // Count is an int and is written as the same 32-bit prefix that Read takes with
            // ReadInt32.
            w.Write(Points.Count);
            foreach (var point in Points)
            {
                w.Write(point.Target);
                w.Write(point.Value);
                w.Write(point.Timecode);
            }
        }
    }


}
