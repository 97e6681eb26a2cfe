/*
 * Clip event of type Sound whose only payload is a sound name string after the common header,
 * encoded according to the owning clip's Version.
 */
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    public class SoundEvent : ClipEvent
    {
        private string sound_name;

        public SoundEvent(ClipResource clip)
            : base(ClipEventType.Sound, clip)
        {

        }

        public string SoundName
        {
            get => sound_name;
            set
            {
                if (value == sound_name) return;
                sound_name = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SoundName));
            }
        }

        public override void Read(Stream stream)
        {
            base.Read(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            // Assigned to the field directly, so loading neither raises SoundName notifications
            // nor sets IsChanged.
            sound_name = ReadString(s);
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);            

            // Written with the same version test Read used.
            WriteString(s, sound_name);
        }
    }
}
