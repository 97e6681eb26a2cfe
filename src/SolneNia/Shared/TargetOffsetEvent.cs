/*
 * Adds to a target-offset clip event seven floats, two unsigned 32-bit values, one byte and a
 * target slot name. Read and Write handle these in one fixed order after the base event's fields,
 * and the string goes through the base class's string helpers. Each setter ignores an unchanged
 * value; otherwise it stores it, marks the event changed and raises a notification. Reading a
 * stream therefore raises a notification for every field that differs.
 */
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Util;
using System;
using System.IO;

namespace SolneNia.Shared
{
    public class TargetOffsetEvent : ClipEvent
    {
        public TargetOffsetEvent(ClipResource clip) : base(ClipEventType.TargetOffset, clip)
        {
        }

        private float f1;
        private float f2;
        private float f3;
        private float f4;
        private float f5;
        private float f6;
        private float f7;
        private uint u1;
        private uint u2;
        private byte b1;
        private string targetSlot;

        public float F1
        {
            get { return f1; }
            set
            {
                // Float equality: setting NaN over NaN still counts as a change, because NaN never
                // equals itself.
                if (f1 == value) return;
                f1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F1));
            }
        }

        public float F2
        {
            get { return f2; }
            set
            {
                if (f2 == value) return;
                f2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F2));
            }
        }

        public float F3
        {
            get { return f3; }
            set
            {
                if (f3 == value) return;
                f3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F3));
            }
        }

        public float F4
        {
            get { return f4; }
            set
            {
                if (f4 == value) return;
                f4 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F4));
            }
        }

        public float F5
        {
            get { return f5; }
            set
            {
                if (f5 == value) return;
                f5 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F5));
            }
        }

        public float F6
        {
            get { return f6; }
            set
            {
                if (f6 == value) return;
                f6 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F6));
            }
        }

        public float F7
        {
            get { return f7; }
            set
            {
                if (f7 == value) return;
                f7 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F7));
            }
        }

        public uint U1
        {
            get { return u1; }
            set
            {
                if (u1 == value) return;
                u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        public uint U2
        {
            get { return u2; }
            set
            {
                if (u2 == value) return;
                u2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U2));
            }
        }

        public byte B1
        {
            get { return b1; }
            set
            {
                if (b1 == value) return;
                b1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(B1));
            }
        }

        public string TargetSlot
        {
            get { return targetSlot; }
            set
            {
                // Ordinal comparison: values that differ only in case count as a change, and null
                // differs from an empty string.
                if (string.Equals(targetSlot, value, StringComparison.Ordinal)) return;
                targetSlot = value;
                IsChanged = true;
                OnPropertyChanged(nameof(TargetSlot));
            }
        }


        /// <summary>
        /// The stream carries no field tags, so the reads must match Write's order exactly;
        /// swapping two of them shifts every later value.
        /// </summary>
        public override void Read(Stream stream)
        {
            base.Read(stream);

            var reader = new BinaryStreamWrapper(stream);
            F1 = reader.ReadFloat();
            F2 = reader.ReadFloat();
            F3 = reader.ReadFloat();
            F4 = reader.ReadFloat();
            F5 = reader.ReadFloat();
            F6 = reader.ReadFloat();
            F7 = reader.ReadFloat();
            U1 = reader.ReadUInt32();
            U2 = reader.ReadUInt32();
            B1 = reader.ReadByte();
            // Read last, so nothing in this event follows the string's bytes.
            TargetSlot = ReadString(reader);
        }

        /// <summary>
        /// Mirrors Read: base fields first, then F1 to F7, U1, U2, B1 and the slot name.
        /// </summary>
        public override void Write(Stream stream)
        {
            base.Write(stream);

            var writer = new BinaryStreamWrapper(stream);
            writer.Write(F1);
            writer.Write(F2);
            writer.Write(F3);
            writer.Write(F4);
            writer.Write(F5);
            writer.Write(F6);
            writer.Write(F7);
            writer.Write(U1);
            writer.Write(U2);
            writer.Write(B1);
            WriteString(writer, TargetSlot);
        }
    }

}
