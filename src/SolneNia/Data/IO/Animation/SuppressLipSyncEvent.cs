/*
 * A suppress-lip-sync clip event carrying one float after the base event data, in the same order
 * for Read and Write.
 */
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation
{
    public class SuppressLipSyncEvent : ClipEvent
    {
        private float f1;
        public SuppressLipSyncEvent(ClipResource clip) : base(ClipEventType.SuppressLipSync, clip)
        { }

        public float F1
        {
            get => f1;
            set
            {
                // NaN over NaN, or -0.0 over 0.0, is treated as no change, so nothing is flagged.
                if (f1 != value && !value.Equals(f1))
                {
                    f1 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(F1));
                }
            }
        }

        public override void Read(Stream stream)
        {
            base.Read(stream);
            BinaryStreamWrapper bin = new(stream);
            // Setting the field directly keeps loading from flagging a change.
            f1 = bin.ReadFloat();
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);
            BinaryStreamWrapper bin = new(stream);
            bin.Write(f1);
        }

    }
}
