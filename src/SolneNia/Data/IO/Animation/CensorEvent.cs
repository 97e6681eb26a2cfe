/*
 * Represents a censor clip event whose payload is one flag byte stored after the common event
 * header. Read and Write call the base class first, so the header and payload keep the same order
 * in both directions.
 */
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    public class CensorEvent : ClipEvent
    {
        private byte censor_flags;

        public CensorEvent(ClipResource clip)
            : base(ClipEventType.Censor, clip)
        {

        }

        public byte CensorFlags
        {
            get => censor_flags;
            set
            {
                // An equal value returns early, so IsChanged and the notification fire only on a
                // real change.
                if (value == censor_flags) return;
                censor_flags = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CensorFlags));
            }
        }

        public override void Read(Stream stream)
        {
            base.Read(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            // Assigned to the field directly, so loading does not set IsChanged or raise a
            // notification.
            censor_flags = s.ReadByte();
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            s.Write(censor_flags);
        }
    }
}
