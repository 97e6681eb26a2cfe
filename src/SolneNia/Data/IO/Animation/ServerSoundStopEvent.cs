/*
 * Clip event of type ServerSoundStop. Its payload layout matches the start variant: an unsigned
 * value and then a string, placed after the common header.
 */
using SolneNia.Data.IO.Util;
using System;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    public class ServerSoundStopEvent : ClipEvent
    {
        private uint u1;
        private string s1;

        public ServerSoundStopEvent(ClipResource clip)
            : base(ClipEventType.ServerSoundStop, clip)
        {

        }

        public string S1
        {
            get => s1;
            set
            {
                // An equal value returns before IsChanged is touched, so redundant assignments do
                // not mark the event changed.
                if (value == s1) return;
                s1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(S1));
            }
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

            // Read straight into the fields, so loading raises no notifications; Write emits the
            // same two values in this order.
            u1 = s.ReadUInt32();
            s1 = ReadString(s);
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            s.Write(u1);
            WriteString(s, s1);
        }
    }
}
