/*
 * A clip event whose payload after the base event data is one float, read and written in the same
 * order so it round-trips.
 */
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation
{
    public class DisableObjectHighlightEvent : ClipEvent
    {
        private float u1;
        public DisableObjectHighlightEvent(ClipResource clip) : base(ClipEventType.DisableObjectHighlight, clip)
        { }

        public float U1
        {
            get => u1;
            set
            {
                // The two tests together mean NaN over NaN, or -0.0 over 0.0, counts as no change,
                // so nothing is flagged.
                if (u1 != value && !value.Equals(u1))
                {
                    u1 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(U1));
                }
            }
        }

        public override void Read(Stream stream)
        {
            base.Read(stream);
            BinaryStreamWrapper bin = new(stream);
            // The field is set directly, so loading does not mark the event changed.
            u1 = bin.ReadFloat();
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);
            BinaryStreamWrapper bin = new(stream);
            bin.Write(u1);
        }

    }
}
