/*
 * Resource holding three lists of small serializable records, plus a version and one byte, framed
 * by a four-character tag. ReadData reads the tag, then the version, which is checked against 2,
 * then a byte, then three one-byte counts, and only then the three lists. WriteData writes the
 * same fields in the same order, taking the counts from the current lists. The constructor sets
 * version 2 and empty lists, so a newly built resource can be written without reading anything
 * first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
namespace SolneNia.Shared;

public class ModularPieceResource : LinkedResource, IVersionResource
{
    /// <summary>
    /// Pair of 32-bit floats, eight bytes per item in the stream, with no header of its own.
    /// </summary>
    public class Item1 : Serializable
    {
        private float _X;
        private float _Y;

        public float X
        {
            get => _X;
            set
            {
                if (_X == value)
                    return;
                _X = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public float Y
        {
            get => _Y;
            set
            {
                if (_Y == value)
                    return;
                _Y = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);
            
            X = br.ReadFloat();
            Y = br.ReadFloat();
        }

        public override void Write(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);

            bw.Write(X);
            bw.Write(Y);
        }
    }
    /// <summary>
    /// Four-byte record: two signed bytes followed by an unsigned 16-bit value.
    /// </summary>
    public class Item2 : Serializable
    {
        private sbyte _X;
        private sbyte _Y;
        private ushort _U;

        public sbyte X
        {
            get => _X;
            set
            {
                if (_X == value)
                    return;
                _X = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public sbyte Y
        {
            get => _Y;
            set
            {
                if (_Y == value)
                    return;
                _Y = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ushort U
        {
            get => _U;
            set
            {
                if (_U == value)
                    return;
                _U = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);
            
            // The wrapper reads unsigned bytes, and the cast reinterprets them as signed. A stored
            // 0xFF becomes -1, and Write casts it back to 0xFF.
            X = (sbyte) br.ReadByte();
            Y = (sbyte) br.ReadByte();
            U = br.ReadUInt16();
        }

        public override void Write(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);

            bw.Write((byte) X);
            bw.Write((byte) Y);
            bw.Write(U);
        }
    }
    /// <summary>
    /// Two-byte record of signed bytes, stored the same way as the first two fields of Item2.
    /// </summary>
    public class Item3 : Serializable
    {
        private sbyte _X;
        private sbyte _Y;

        public sbyte X
        {
            get => _X;
            set
            {
                if (_X == value)
                    return;
                _X = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public sbyte Y
        {
            get => _Y;
            set
            {
                if (_Y == value)
                    return;
                _Y = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);

            X = (sbyte)br.ReadByte();
            Y = (sbyte)br.ReadByte();
        }

        public override void Write(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);

            bw.Write((byte)X);
            bw.Write((byte)Y);
        }
    }

    /// <summary>
    /// Type identifier that the parameterless constructor uses to build this resource's key.
    /// </summary>
    public static uint Type = 0x9917EACD;

    /// <summary>
    /// Every list starts empty rather than null, which WriteData relies on when it reads each
    /// list's Count.
    /// </summary>
    public ModularPieceResource(IResourceKey key)
        : base(key)
    {
        Version = 2;
        L1 = new List<Item1>();
        L2 = new List<Item2>();
        L3 = new List<Item3>();
    }

    public ModularPieceResource()
        : this(new ResourceKey(Type))
    {
    }

    protected override string Tag => "RNDP";

    private uint _Version;
    private byte _U1;
    private List<Item1> _L1;
    private List<Item2> _L2;
    private List<Item3> _L3;
    
    public uint Version
    {
        get => _Version;
        set
        {
            if (_Version == value) return;
            _Version = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public byte U1
    {
        get => _U1;
        set
        {
            if (_U1 == value)
                return;
            _U1 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Replacing the list flags a change. Adding to or removing from the same list instance goes
    /// through no setter, so it does not.
    /// </summary>
    public List<Item1> L1
    {
        get => _L1;
        set
        {
            if (_L1 == value)
                return;
            _L1 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public List<Item2> L2
    {
        get => _L2;
        set
        {
            if (_L2 == value)
                return;
            _L2 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public List<Item3> L3
    {
        get => _L3;
        set
        {
            if (_L3 == value)
                return;
            _L3 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public override void ReadData(Stream stream, IReferenceList references)
    {
        var br = new BinaryStreamWrapper(stream);

        ReadTag(stream);
        Version = br.ReadUInt32();
        // Version must be assigned from the stream before CheckVersion runs on this instance with
        // the expected value 2.
        this.CheckVersion(2);
        U1 = br.ReadByte();
        // All three counts come before any list data. Each is a single byte, so no list can be
        // longer than 255 items.
        var l1Count = br.ReadByte();
        var l2Count = br.ReadByte();
        var l3Count = br.ReadByte();
        // Each list is read with the count read above, in the same L1, L2, L3 order that WriteData
        // uses.
        br.ReadList(L1, IntSize.DWORD, l1Count);
        br.ReadList(L2, IntSize.DWORD, l2Count);
        br.ReadList(L3, IntSize.DWORD, l3Count);
    }

    public override void WriteData(Stream stream, IReferenceList references)
    {
        var bw = new BinaryStreamWrapper(stream);
        
        WriteTag(stream);
        bw.Write(Version);
        
        bw.Write(U1);
        // Counts are cast to byte, so each list must hold at most 255 items. With 256 items the
        // stored count would read back as 0.
        bw.Write((byte) L1.Count);
        bw.Write((byte) L2.Count);
        bw.Write((byte) L3.Count);
        bw.WriteList(L1, IntSize.DWORD, false);
        bw.WriteList(L2, IntSize.DWORD, false);
        bw.WriteList(L3, IntSize.DWORD, false);
    }
}
