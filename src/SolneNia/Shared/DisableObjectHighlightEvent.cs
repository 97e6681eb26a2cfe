/*
 * Clip event whose own data is one float, stored after the common event fields that the base class
 * reads and writes first.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Animation;
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

public class DisableObjectHighlightEvent : ClipEvent
{
    public DisableObjectHighlightEvent(ClipResource clip) : base(ClipEventType.DisableObjectHighlight, clip)
    {
    }

    float _F1;

    public float F1
    {
        get => _F1;
        set
        {
            // An equal value returns early, so rewriting the same float neither marks the event
            // changed nor notifies listeners.
            if (_F1 == value)
                return;
            _F1 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public override void Read(Stream stream) {
        base.Read(stream);
        var br = new BinaryStreamWrapper(stream);

        F1 = br.ReadFloat();
    }

    public override void Write(Stream stream) {
        base.Write(stream);
        var bw = new BinaryStreamWrapper(stream);

        bw.Write(F1);
    }
}
