/*
 * Clip event of type EnableFacialOverlay with a single float payload after the common header, read
 * and written directly through its field.
 */
using SolneNia.Data.IO.Util;
using System;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    public class EnableFacialOverlayEvent : ClipEvent
    {
        private float f1;

        public EnableFacialOverlayEvent(ClipResource clip)
            : base(ClipEventType.EnableFacialOverlay, clip)
        {

        }

        public float F1
        {
            get => f1;
            set
            {
                if (f1 == value) return;
                // Catches NaN assigned over NaN, which the == test above lets through, so that
                // case is not reported as a change.
                if (value.Equals(f1)) return;
                f1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F1));
            }
        }

        public override void Read(Stream stream)
        {
            base.Read(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            // Loaded straight into the field without setting IsChanged.
            f1 = s.ReadFloat();
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            s.Write(f1);
        }
    }
}
