/*
 * Clip event of type Parent whose payload is four unsigned values followed by six floats, all read
 * and written in ascending order regardless of the order in which the properties are declared.
 * Each property setter returns early on an equal value and otherwise sets IsChanged and raises its
 * own notification. Read and Write use the fields directly, so loading raises none.
 */
using SolneNia.Data.IO.Util;
using System;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    public class ParentEvent : ClipEvent
    {
        /// <summary>
        /// The four unsigned values come first in the stream, u1 through u4.
        /// </summary>
        private uint u1;
        private uint u2;
        private uint u3;
        private uint u4;
        /// <summary>
        /// The six floats follow the unsigned values, f1 through f6.
        /// </summary>
        private float f1;
        private float f2;
        private float f3;
        private float f4;
        private float f5;
        private float f6;

        public ParentEvent(ClipResource clip)
            : base(ClipEventType.Parent, clip)
        {

        }

        public float F6
        {
            get => f6;
            set
            {
                if (f6 == value) return;
                // == is false when both sides are NaN, but float.Equals returns true, so this line
                // stops NaN over NaN from raising a change. Both tests treat 0 and -0 as equal, so
                // assigning -0 over 0 is also ignored.
                if (value.Equals(f6)) return;
                f6 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F6));
            }
        }

        public float F5
        {
            get => f5;
            set
            {
                // Uses the same NaN-aware pair of checks as F6.
                if (f5 == value) return;
                if (value.Equals(f5)) return;
                f5 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F5));
            }
        }

        public float F4
        {
            get => f4;
            set
            {
                if (f4 == value) return;
                if (value.Equals(f4)) return;
                f4 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F4));
            }
        }

        public float F3
        {
            get => f3;
            set
            {
                if (f3 == value) return;
                if (value.Equals(f3)) return;
                f3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F3));
            }
        }

        public float F2
        {
            get => f2;
            set
            {
                if (f2 == value) return;
                if (value.Equals(f2)) return;
                f2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F2));
            }
        }

        public float F1
        {
            get => f1;
            set
            {
                if (f1 == value) return;
                if (value.Equals(f1)) return;
                f1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F1));
            }
        }

        public uint U4
        {
            get => u4;
            set
            {
                // Unsigned values need only ==, because there is no NaN case.
                if (value == u4) return;
                u4 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U4));
            }
        }

        public uint U3
        {
            get => u3;
            set
            {
                if (value == u3) return;
                u3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U3));
            }
        }

        public uint U2
        {
            get => u2;
            set
            {
                if (value == u2) return;
                u2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U2));
            }
        }

        public uint U1
        {
            get => u1;
            set
            {
                if (value == u1) return;
                u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        public override void Read(Stream stream)
        {
            base.Read(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            // The order here defines the layout, so changing it or inserting a field must be
            // mirrored in Write.
            u1 = s.ReadUInt32();
            u2 = s.ReadUInt32();
            u3 = s.ReadUInt32();
            u4 = s.ReadUInt32();
            // For example, the fifth value after the header lands in f1, because the first four
            // slots are unsigned.
            f1 = s.ReadFloat();
            f2 = s.ReadFloat();
            f3 = s.ReadFloat();
            f4 = s.ReadFloat();
            f5 = s.ReadFloat();
            f6 = s.ReadFloat();
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            // Mirrors Read exactly: u1 to u4, then f1 to f6.
            s.Write(u1);
            s.Write(u2);
            s.Write(u3);
            s.Write(u4);
            s.Write(f1);
            s.Write(f2);
            s.Write(f3);
            s.Write(f4);
            s.Write(f5);
            s.Write(f6);
        }
    }
}
