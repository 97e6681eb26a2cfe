/*
 * Clip event of type Reaction whose payload is two strings after the common header, each using the
 * clip-version-dependent encoding. The strings live in private fields that Write emits in the
 * order Read loaded them.
 */
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    public class ReactionEvent : ClipEvent
    {
        private string s1;
        private string s2;

        public ReactionEvent(ClipResource clip)
            : base(ClipEventType.Reaction, clip)
        {

        }
      
        public override void Read(Stream stream)
        {
            base.Read(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            s1 = ReadString(s);
            s2 = ReadString(s);
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            WriteString(s, s1);
            WriteString(s, s2);

        }
    }
}
