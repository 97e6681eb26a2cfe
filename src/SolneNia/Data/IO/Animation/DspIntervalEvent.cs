/*
 * Clip event of type DspInterval that holds a float and a string after the common header. Both are
 * read and written in that order, with the string encoding chosen by the clip version.
 */
using SolneNia.Data.IO.Util;
using System;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    public class DspIntervalEvent : ClipEvent
    {
        private float f1;
        private string s1;

        public DspIntervalEvent(ClipResource clip)
            : base(ClipEventType.DspInterval, clip)
        {

        }

        public string S1
        {
            get => s1;
            set
            {
                if (value == s1) return;
                s1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(S1));
            }
        }

        public float F1
        {
            get => f1;
            set
            { 
                if (f1 == value) return;
                // A float == test is false for NaN against NaN, while Equals treats two NaN values
                // as equal, so this second check keeps repeated NaN assignments from counting as
                // changes.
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
            
            f1 = s.ReadFloat();
            s1 = ReadString(s);
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);
            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            s.Write(f1);
            WriteString(s,s1);
        }
    }
}
