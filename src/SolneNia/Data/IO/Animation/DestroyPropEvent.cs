/*
 * Clip event of type DestroyProp whose payload is one unsigned value after the common header. Read
 * and Write delegate the header to the base class first and then handle that value.
 */
using SolneNia.Data.IO.Util;
using System;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    public class DestroyPropEvent : ClipEvent
    {
        private uint u1;

        public DestroyPropEvent(ClipResource clip)
            : base(ClipEventType.DestroyProp, clip)
        {

        }

        public uint U1
        {
            get => u1;
            set
            {
                if (u1 == value) return;
                if (value.Equals(u1)) return;
                u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        public override void Read(Stream stream)
        {
            base.Read(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            // Stored directly in the field, so loading raises no change notification.
            u1 = s.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            s.Write(u1);
        }
    }
}
