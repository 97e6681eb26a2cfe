/*
 * Adds to a camera-tether clip event one unsigned 32-bit value, read and written right after the
 * fields the base ClipEvent handles. The U1 setter ignores an unchanged value; otherwise it marks
 * the event changed and raises a notification.
 */
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Shared
{
    public class CameraTetherEvent : ClipEvent
    {
        public CameraTetherEvent(ClipResource clip) : base(ClipEventType.CameraTether, clip)
        {
        }

        private uint u1;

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

        public override void Read(Stream stream)
        {
            base.Read(stream);

            var reader = new BinaryStreamWrapper(stream);
            U1 = reader.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);

            var writer = new BinaryStreamWrapper(stream);
            writer.Write(U1);
        }
    }
}
