/*
 * Clip event of type FocusCompatability whose payload is a float followed by a byte. Write keeps
 * that order, so an event that was read writes back the same layout.
 */
using SolneNia.Data.IO.Util;
using System;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    public class FocusCompatabilityEvent : ClipEvent
    {
        private float f1;
        private byte b1;

        public FocusCompatabilityEvent(ClipResource clip)
            : base(ClipEventType.FocusCompatability, clip)
        {

        }

        public byte B1
        {
            get => b1;
            set
            {
                if (value == b1) return;
                b1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(B1));
            }
        }

        public float F1
        {
            get => f1;
            set
            {
                if (f1 == value) return;
                // float.Equals treats NaN as equal to NaN, so assigning NaN when F1 is already NaN
                // returns here.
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

            // Fields are set directly, so loading leaves change tracking untouched.
            f1 = s.ReadFloat();
            b1 = s.ReadByte();
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);
            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            s.Write(f1);
            s.Write(b1);
        }
    }
}
