/*
 * Clip event of type Snap whose payload is an unsigned value and six floats, followed by a seventh
 * float present only at or above kSnap and a byte present only at or above kHorseVersion. Read and
 * Write apply the same version tests, so what Write emits matches what Read consumes.
 */
using SolneNia.Data.IO.Util;
using System;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    public class SnapEvent : ClipEvent
    {
        public SnapEvent(ClipResource clip)
            : base(ClipEventType.Snap, clip)
        {

        }

        /// <summary>
        /// Plain auto-properties: setting them neither touches IsChanged nor raises notifications.
        /// </summary>
        public float F7 { get; set; }
        public float F6 { get; set; }
        public float F5 { get; set; }
        public float F4 { get; set; }
        public float F3 { get; set; }
        public float F2 { get; set; }
        public float F1 { get; set; }
        public uint U1 { get; set; }
        public byte B1 { get; set; }

        public override void Read(Stream stream)
        {
            base.Read(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            U1 = s.ReadUInt32();
            F1 = s.ReadFloat();
            F2 = s.ReadFloat();
            F3 = s.ReadFloat();
            F4 = s.ReadFloat();
            F5 = s.ReadFloat();
            F6 = s.ReadFloat();
            // The two gates are checked independently. When a gate fails, nothing is read for that
            // property and it keeps its current value, which is 0 on a new event.
            if (clip.Version >= ClipResource.kSnap)
                F7 = s.ReadFloat();
            if(clip.Version >= ClipResource.kHorseVersion)
                B1 = s.ReadByte();

        }

        public override void Write(Stream stream)
        {
            base.Write(stream);
            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            s.Write(U1);

            s.Write(F1);
            s.Write(F2);
            s.Write(F3);
            s.Write(F4);
            s.Write(F5);
            s.Write(F6);
            // Must match the read-side gates; otherwise a clip below kSnap would gain an extra
            // float.
            if (clip.Version >= ClipResource.kSnap)
                s.Write(F7);
            if (clip.Version >= ClipResource.kHorseVersion)
                s.Write(B1);
        }
    }
}
