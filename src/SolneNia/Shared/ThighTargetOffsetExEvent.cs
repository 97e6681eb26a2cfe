/*
 * Clip event with seven floats and one unsigned integer after the base event fields, which makes
 * 32 bytes of its own data. Read and Write handle the base part first, then the eight values in
 * one fixed order: F1 through F7, then U1. That order is the only thing linking each stream
 * position to a property.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Animation;
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

public class ThighTargetOffsetExEvent : ClipEvent
{
    public ThighTargetOffsetExEvent(ClipResource clip) : base(ClipEventType.ThighTargetOffsetEx, clip)
    {
    }

    float _F1;
    float _F2;
    float _F3;
    float _F4;
    float _F5;
    float _F6;
    float _F7;
    uint _U1;

    /// <summary>
    /// The float setters use exact equality, so a value that differs only in its last bit still
    /// counts as a change. NaN never equals itself, so assigning NaN marks the event changed every
    /// time.
    /// </summary>
    public float F1
    {
        get => _F1;
        set
        {
            if (_F1 == value)
                return;
            _F1 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    public float F2
    {
        get => _F2;
        set
        {
            if (_F2 == value)
                return;
            _F2 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    public float F3
    {
        get => _F3;
        set
        {
            if (_F3 == value)
                return;
            _F3 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    public float F4
    {
        get => _F4;
        set
        {
            if (_F4 == value)
                return;
            _F4 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    public float F5
    {
        get => _F5;
        set
        {
            if (_F5 == value)
                return;
            _F5 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    public float F6
    {
        get => _F6;
        set
        {
            if (_F6 == value)
                return;
            _F6 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    public float F7
    {
        get => _F7;
        set
        {
            if (_F7 == value)
                return;
            _F7 = value;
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

    /// <summary>
    /// Values are assigned through the setters here, so loading data that differs from the initial
    /// zeros sets IsChanged.
    /// </summary>
    public override void Read(Stream stream) {
        base.Read(stream);
        var br = new BinaryStreamWrapper(stream);

        F1 = br.ReadFloat();
        F2 = br.ReadFloat();
        F3 = br.ReadFloat();
        F4 = br.ReadFloat();
        F5 = br.ReadFloat();
        F6 = br.ReadFloat();
        F7 = br.ReadFloat();
        U1 = br.ReadUInt32();
    }

    /// <summary>
    /// Write must mirror Read exactly. Swapping two floats would still give a record of the right
    /// length, but on the next load the values would land in the wrong properties.
    /// </summary>
    public override void Write(Stream stream) {
        base.Write(stream);
        var bw = new BinaryStreamWrapper(stream);

        bw.Write(F1);
        bw.Write(F2);
        bw.Write(F3);
        bw.Write(F4);
        bw.Write(F5);
        bw.Write(F6);
        bw.Write(F7);
        bw.Write(U1);
    }
}
