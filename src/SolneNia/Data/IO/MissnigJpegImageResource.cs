/*
 * Reads and writes two fixed-layout binary resources: a versioned list of lot parameter records
 * and a five-field header record. Each Read wraps the stream in a BinaryStreamWrapper and assigns
 * through the property setters, so loading marks the resource changed and raises a notification
 * whenever a value differs from the current one. Each Write emits the same fields in the same
 * order, so Read and Write must be edited together to keep the layout in step.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Data.IO
{
    public class WorldLotParameterInfoResource : PackedResource
    {
        public static uint Type = 0x3BF8FD86;

        private uint _Version;

        /// <summary>
        /// The setter sets IsChanged and notifies only when the value differs, so assigning the
        /// current value again is silent.
        /// </summary>
        public uint Version
        {
            get => _Version;
            set
            {
                if (_Version != value)
                {
                    _Version = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Version));
                }
            }
        }

        /// <summary>
        /// One record of the parameter list; its fields are read and written in declaration order,
        /// and that order is the on-disk layout.
        /// </summary>
        public class Parameter
        {
            public ushort S1 { get; set; }
            public ushort S2 { get; set; }
            public uint U1 { get; set; }
            public uint U2 { get; set; }
            public byte B1 { get; set; }
            public float F1 { get; set; }
            public byte B2 { get; set; }
        }

        private List<Parameter> _Parameters = new List<Parameter>();

        /// <summary>
        /// Equals compares list references here, so adding or removing items in place does not set
        /// IsChanged; only assigning a different list does.
        /// </summary>
        public List<Parameter> Parameters { get => _Parameters; set
            {
                if (!Equals(_Parameters, value))
                {
                    _Parameters = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Parameters));
                }
            } }
        public WorldLotParameterInfoResource() : this(new ResourceKey(Type)) { }
        public WorldLotParameterInfoResource(IResourceKey key) : base(key) { }

        public override void Read(Stream stream)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
            Version = reader.ReadUInt32();
            // The count is read as a signed int to match Write, which stores Parameters.Count; a
            // zero or negative count leaves the loop without adding records.
            int numParams = reader.ReadInt32();
            for (int i = 0; i < numParams; ++i)
            {
                // Records are appended to the existing list rather than replacing it, so a freshly
                // constructed instance starts from its empty list.
                Parameters.Add(new Parameter
                {
                    S1 = reader.ReadUInt16(),
                    S2 = reader.ReadUInt16(),
                    U1 = reader.ReadUInt32(),
                    U2 = reader.ReadUInt32(),
                    B1 = reader.ReadByte(),
                    F1 = reader.ReadFloat(),
                    B2 = reader.ReadByte()
                });
            }
        }

        public override void Write(Stream stream)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(Version);
            // Count is written as an int, which is what Read expects with ReadInt32 before the
            // records.
            writer.Write(Parameters.Count);
            foreach(Parameter p in Parameters)
            {
                writer.Write(p.S1);
                writer.Write(p.S2);
                writer.Write(p.U1);
                writer.Write(p.U2);
                writer.Write(p.B1);
                writer.Write(p.F1);
                writer.Write(p.B2);
            }
        }
    }

    public class WorldFileHeaderResource : PackedResource
    {
        public static uint Type = 0xF0633989;

        /// <summary>
        /// The default key passes two extra values alongside Type, unlike the other resources in
        /// this file.
        /// </summary>
        public WorldFileHeaderResource() : this(new ResourceKey(Type, 0, 1)) { }

        /// <summary>
        /// Defaults used when the header is built without being read: B1 is 1, U1 and U3 are 2, U2
        /// is 0, and U4 holds a fixed constant.
        /// </summary>
        private byte _B1 = 1;
        private uint _U1 = 2;
        private uint _U2;
        private uint _U3 = 2;
        private uint _U4 = 0xB0633A41;

        public WorldFileHeaderResource(IResourceKey key) : base(key)
        {
        }

        public byte B1
        {
            get => _B1;
            set
            {
                if (_B1 != value)
                {
                    _B1 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(B1));
                }
            }
        }
        public uint U1
        {
            get => _U1;
            set
            {
                if (_U1 != value)
                {
                    _U1 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(U1));
                }
            }
        }
        public uint U2
        {
            get => _U2;
            set
            {
                if (_U2 != value)
                {
                    _U2 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(U2));
                }
            }
        }
        public uint U3
        {
            get => _U3;
            set
            {
                if (_U3 != value)
                {
                    _U3 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(U3));
                }
            }
        }
        public uint U4
        {
            get => _U4;
            set
            {
                if (_U4 != value)
                {
                    _U4 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(U4));
                }
            }
        }

        /// <summary>
        /// One byte followed by four uints; Write must keep the same order.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
            B1 = reader.ReadByte();
            U1 = reader.ReadUInt32();
            U2 = reader.ReadUInt32();
            U3 = reader.ReadUInt32();
            U4 = reader.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(B1);
            writer.Write(U1);
            writer.Write(U2);
            writer.Write(U3);
            writer.Write(U4);
        }
    }
}
