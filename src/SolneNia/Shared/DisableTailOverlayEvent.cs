/*
 * Clip event whose payload is one unsigned 32-bit value, stored after the base event fields.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Animation;
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

public class DisableTailOverlayEvent : ClipEvent
{
    public DisableTailOverlayEvent(ClipResource clip) : base(ClipEventType.DisableTailOverlay, clip)
    {
    }

    uint _U1;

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

    public override void Read(Stream stream) {
        // The base fields come first in the stream, so base.Read must run before this value is
        // read, which matches the order Write uses.
        base.Read(stream);
        var br = new BinaryStreamWrapper(stream);

        U1 = br.ReadUInt32();
    }

    public override void Write(Stream stream) {
        base.Write(stream);
        var bw = new BinaryStreamWrapper(stream);

        bw.Write(U1);
    }
}
