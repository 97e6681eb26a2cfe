/*
 * Clip event with three values after the base event data: an unsigned integer and then two floats.
 * Read and Write walk through them in the same order. Any new field must be added to both methods
 * at the same position, or the stream can no longer be read back.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Animation;
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

public class FadeObjectEvent : ClipEvent
{
    public FadeObjectEvent(ClipResource clip) : base(ClipEventType.FadeObject, clip)
    {
    }

    uint _U1;
    float _F1;
    float _F2;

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

    public override void Read(Stream stream) {
        base.Read(stream);
        var br = new BinaryStreamWrapper(stream);

        // Reading goes through the setters, so each value that differs from the one already held
        // sets IsChanged and raises a notification during a load.
        U1 = br.ReadUInt32();
        F1 = br.ReadFloat();
        F2 = br.ReadFloat();
    }

    public override void Write(Stream stream) {
        base.Write(stream);
        var bw = new BinaryStreamWrapper(stream);

        bw.Write(U1);
        bw.Write(F1);
        bw.Write(F2);
    }
}
