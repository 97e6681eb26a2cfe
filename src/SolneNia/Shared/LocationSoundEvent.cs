/*
 * Clip event carrying a string and four unsigned 32-bit integers after the base event fields. The
 * string goes through the base class's ReadString and WriteString helpers. The four integers
 * follow it in a fixed order that Read and Write share. Each setter compares against the stored
 * value first, so only a real change marks the event modified and notifies listeners.
 */
using System;
using System.IO;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

public class LocationSoundEvent : ClipEvent
{
    public LocationSoundEvent(ClipResource clip) : base(ClipEventType.LocationSoundEvent, clip)
    {
    }

    string _S1;
    uint _U1;
    uint _U2;
    uint _U3;
    uint _U4;

    public string S1
    {
        get => _S1;
        set
        {
            // An ordinal comparison treats strings that differ only in case as different, and
            // treats two nulls as equal, so assigning null over null does nothing.
            if (string.Equals(_S1, value, StringComparison.Ordinal))
                return;
            _S1 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    public uint U1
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
    public uint U2
    {
        get => _U2;
        set
        {
            if (_U2 == value)
                return;
            _U2 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    public uint U3
    {
        get => _U3;
        set
        {
            if (_U3 == value)
                return;
            _U3 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    public uint U4
    {
        get => _U4;
        set
        {
            if (_U4 == value)
                return;
            _U4 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public override void Read(Stream stream) {
        base.Read(stream);
        var br = new BinaryStreamWrapper(stream);

        S1 = ReadString(br);
        U1 = br.ReadUInt32();
        U2 = br.ReadUInt32();
        U3 = br.ReadUInt32();
        U4 = br.ReadUInt32();
    }

    public override void Write(Stream stream) {
        base.Write(stream);
        var bw = new BinaryStreamWrapper(stream);

        WriteString(bw, S1);
        bw.Write(U1);
        bw.Write(U2);
        bw.Write(U3);
        bw.Write(U4);
    }
}
