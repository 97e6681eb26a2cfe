/*
 * A visibility clip event whose payload after the base data is a uint followed by a one-byte
 * visible flag.
 */
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation
{
    public class VisibilityEvent : ClipEvent
    {

        private byte visible;
        private uint u1;

        public VisibilityEvent(ClipResource clip) : base(ClipEventType.Visibility, clip)
        {

        }

        public byte Visible { get => visible; set { if (visible != value) { visible = value; IsChanged = true; OnPropertyChanged(nameof(Visible)); } } }

        public uint U1 { get => u1; set { if (u1 != value) { u1 = value; IsChanged = true; OnPropertyChanged(nameof(U1)); } } }

        public override void Read(Stream stream)
        {
            base.Read(stream);

            BinaryStreamWrapper bin = new(stream);
            // Loading goes through the change-checking properties, so it flags a change only when
            // a read value differs from the current one; zeros on a new event flag nothing.
            U1 = bin.ReadUInt32();
            Visible = bin.ReadByte();
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);

            BinaryStreamWrapper bin = new(stream);
            // U1 comes before Visible on disk, matching Read.
            bin.Write(U1);
            bin.Write(Visible);
        }
    }
}
