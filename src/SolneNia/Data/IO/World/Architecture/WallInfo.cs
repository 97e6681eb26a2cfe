/*
 * Reads and writes a versioned wall block: a header with block id, floor level and several unnamed
 * fields, then groups of wall segments, a 16-byte zero pad, and a list of build item definitions.
 * Version is read first and decides which optional header fields exist. It is also passed to each
 * WallSegment to decide whether that segment carries a trailing U3. Each group stores all of its
 * coordinate pairs before its segment bodies, so Read creates every segment of a group before
 * filling any body. Write emits the same layout from the current properties, so Version must agree
 * with the fields meant to appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Data.IO.World.Architecture
{
    public class WallInfo
    {
        public ushort Version { get; set; }

        public ushort BlockID { get; set; }

        /// <summary>
        /// Stored as a raw byte and cast to sbyte, so 0xFF reads as floor -1.
        /// </summary>
        public sbyte FloorLevel { get; set; }

        public byte B1 { get; set; }

        public byte B2 { get; set; }

        public byte B3 { get; set; }

        public float F1 { get; set; }

        public byte B4 { get; set; }

        public float F2 { get; set; }

        public override string ToString()
        {
            return $"Version: {Version}, BlockID={BlockID}, FloorLevel={FloorLevel}, B1={B1}, B2={B2}, B3={B3}, F1={F1}, B4={B4}, F2={F2}";
        }

        /// <summary>
        /// Present only when Version is 36 or higher; otherwise it stays 0 and is not written.
        /// </summary>
        public ushort S1 { get; set; }

        /// <summary>
        /// Each inner list is one group that shares a single uint16 segment count in the stream.
        /// </summary>
        public List<List<WallSegment>> WallSegments { get; set; } = new List<List<WallSegment>>();

        public List<BuildItemDefinition> BuildItemDefinitions { get; set; } = new List<BuildItemDefinition>();

        /// <summary>
        /// Results are appended to WallSegments and BuildItemDefinitions without clearing them, so
        /// a second Read on the same instance adds to the earlier entries.
        /// </summary>
        public void Read(System.IO.Stream stream)
        {
            var r = new Util.BinaryStreamWrapper(stream);
            Version = r.ReadUInt16();
            BlockID = r.ReadUInt16();
            FloorLevel = (sbyte)r.ReadByte();
            // Example: Version 34 reads no S1, B4 or F2; version 32 reads B4; version 36 reads S1
            // and F2.
            if (Version >= 36)
            {
                S1 = r.ReadUInt16();
            }
            B1 = r.ReadByte();
            B2 = r.ReadByte();
            B3 = r.ReadByte();
            F1 = r.ReadFloat();
            // B4 and F2 never appear together: versions 31–32 carry B4, 35 and up carry F2, and
            // all other versions carry neither.
            if (Version >= 31 && Version < 33)
            {
                B4 = r.ReadByte();
            }
            else if (Version >= 35)
            {
                F2 = r.ReadFloat();
            }
            var wallCount = r.ReadUInt16();
            for (int i = 0; i < wallCount; i++)
            {
                var sgs = new List<WallSegment>();
                var sc = r.ReadUInt16();
                for (int j = 0; j < sc; j++)
                {
                    var s = new WallSegment
                    {
                        X = r.ReadByte(),
                        Y = r.ReadByte(),
                    };
                    sgs.Add(s);
                }
                // Bodies follow all of the group's coordinate pairs; each body is 41 bytes, or 45
                // when U3 is present.
                foreach (var s in sgs)
                {
                    s.Read(stream, Version);
                }
                WallSegments.Add(sgs);
            }
            // The 16 bytes must all be zero, otherwise reading stops with a plain Exception; Write
            // always emits 16 zero bytes here.
            var empty = r.ReadBytes(16);
            if (!empty.All(x => x == 0))
                throw new Exception("Expected 16 empty bytes");

            // A zero or negative count reads no definitions.
            var buildItemDefinitionCount = r.ReadInt32();
            for (int i = 0; i < buildItemDefinitionCount; i++)
            {
                var info = new BuildItemDefinition();
                info.Read(stream);
                BuildItemDefinitions.Add(info);
            }
        }

        public void Write(System.IO.Stream stream)
        {
            var w = new Util.BinaryStreamWrapper(stream);
            w.Write(Version);
            w.Write(BlockID);
            // The byte cast keeps the bits, so floor -1 is written back as 0xFF.
            w.Write((byte)FloorLevel);
            if (Version >= 36)
            {
                w.Write(S1);
            }
            w.Write(B1);
            w.Write(B2);
            w.Write(B3);
            w.Write(F1);
            if (Version >= 31 && Version < 33)
            {
                w.Write(B4);
            }
            else if (Version >= 35)
            {
                w.Write(F2);
            }
            // Group and segment counts are written as uint16, matching the ReadUInt16 calls in
            // Read.
            w.Write((ushort)WallSegments.Count);
            foreach (var s in WallSegments)
            {
                w.Write((ushort)s.Count);
                foreach (var info in s)
                {
                    w.Write(info.X);
                    w.Write(info.Y);
                }
                // Bodies are written only after every coordinate pair of the group, in the same
                // order Read expects.
                foreach (var info in s)
                {
                    info.Write(stream, Version);
                }
            }
            w.Write(new byte[16]);
            // Count is an int and is written as the 32-bit prefix that Read takes with ReadInt32.
            w.Write(BuildItemDefinitions.Count);
            foreach (var b in BuildItemDefinitions)
            {
                b.Write(stream);
            }
        }

        /// <summary>
        /// One wall tile: X and Y are read and written by WallInfo ahead of the bodies, while Read
        /// and Write here handle only the body fields.
        /// </summary>
        public class WallSegment
        {
            public byte X { get; set; }
            public byte Y { get; set; }

            public byte B1 { get; set; }
            public uint WallCovering { get; set; }
            public uint Wall { get; set; }
            public uint Fence { get; set; }
            public uint Spandrel { get; set; }
            public uint Foundation { get; set; }
            public uint U1 { get; set; }
            public uint FloorTrim { get; set; }
            public uint WallTrim { get; set; }
            public uint PlatformTrim { get; set; }
            public uint U2 { get; set; }
            public uint U3 { get; set; }

            public void Read(System.IO.Stream stream, ushort s1)
            {
                var r = new Util.BinaryStreamWrapper(stream);
                B1 = r.ReadByte();
                WallCovering = r.ReadUInt32();
                Wall = r.ReadUInt32();
                Fence = r.ReadUInt32();
                Spandrel = r.ReadUInt32();
                Foundation = r.ReadUInt32();
                U1 = r.ReadUInt32();
                FloorTrim = r.ReadUInt32();
                WallTrim = r.ReadUInt32();
                PlatformTrim = r.ReadUInt32();
                U2 = r.ReadUInt32();
                // U3 exists only when the version is exactly 31, 35 or 36; for example, a version
                // 32 body stops after U2 at 41 bytes.
                switch (s1)
                {
                    case 31:
                    case 35:
                    case 36:
                        U3 = r.ReadUInt32();
                        break;
                }
            }

            public void Write(System.IO.Stream stream, ushort s1)
            {
                var w = new Util.BinaryStreamWrapper(stream);
                w.Write(B1);
                w.Write(WallCovering);
                w.Write(Wall);
                w.Write(Fence);
                w.Write(Spandrel);
                w.Write(Foundation);
                w.Write(U1);
                w.Write(FloorTrim);
                w.Write(WallTrim);
                w.Write(PlatformTrim);
                w.Write(U2);
                switch (s1)
                {
                    case 31:
                    case 35:
                    case 36:
                        w.Write(U3);
                        break;
                }
            }

            public override string ToString()
            {
                // Prints every body field in hex, including U3, which stays 0 when its version
                // does not carry it.
                return $"({X},{Y}):" + string.Join("-", new[] { B1, WallCovering, Wall, Fence, Spandrel, Foundation, U1, FloorTrim, WallTrim, PlatformTrim, U2, U3 }.Select(x => x.ToString("X")));
            }
        }
    }
}
