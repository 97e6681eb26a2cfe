/*
 * Clip event of type DoubleModifierSound whose payload after the common header is a sound effect
 * string followed by two unsigned actor hash values. The string uses the clip-version-dependent
 * encoding from the base helpers, so the owning clip must be set before reading or writing.
 */
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    public class DoubleModifierSoundEffect : ClipEvent
    {
        private string sound_effect;
        private uint actor_name_hash_a;
        private uint actor_name_hash_b;

        public DoubleModifierSoundEffect(ClipResource clip)
            : base(ClipEventType.DoubleModifierSound, clip)
        {

        }

        public string SoundEffect
        {
            get => sound_effect;
            set
            {
                // String == compares contents, so assigning an equal string, or null over null,
                // changes nothing.
                if (value == sound_effect) return;
                sound_effect = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SoundEffect));
            }
        }

        public uint ActorNameHashA
        {
            get => actor_name_hash_a;
            set
            {
                if (value == actor_name_hash_a) return;
                actor_name_hash_a = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ActorNameHashA));
            }
        }

        public uint ActorNameHashB
        {
            get => actor_name_hash_b;
            set
            {
                if (value == actor_name_hash_b) return;
                actor_name_hash_b = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ActorNameHashB));
            }
        }

        public override void Read(Stream stream)
        {
            base.Read(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            // Fields are assigned directly in stream order, bypassing the setters and their change
            // tracking.
            sound_effect = ReadString(s);
            actor_name_hash_a = s.ReadUInt32();
            actor_name_hash_b = s.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            // Write order mirrors Read: the string, then hash A, then hash B.
            WriteString(s, sound_effect);
            s.Write(actor_name_hash_a);
            s.Write(actor_name_hash_b);
        }
    }
}
