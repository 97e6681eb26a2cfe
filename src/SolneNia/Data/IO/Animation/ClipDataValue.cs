/*
 * Holds one animation clip sample, made of a uint target and two floats, and serializes it through
 * BinaryStreamWrapper as uint, float, float in that order. Read and Write use the same sequence,
 * so a written record reads back field for field. Each setter returns early when the value is
 * unchanged. Otherwise it marks the object changed and raises a change notification, so reading
 * into an existing object only notifies for fields that differ.
 */
using System;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation
{
    public class ClipDataValue : Serializable
    {
        private uint _target;
        public uint Target
        {
            get => _target;
            set
            {
                if (_target == value) return;
                _target = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Target));
            }
        }

        private float _value;
        public float Value
        {
            get => _value;
            set
            {
                // Float equality is false for NaN against NaN, so assigning NaN always counts as a
                // change.
                if (_value == value) return;
                _value = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Value));
            }
        }

        private float _timecode;
        public float Timecode
        {
            get => _timecode;
            set
            {
                if (_timecode == value) return;
                _timecode = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Timecode));
            }
        }

        public ClipDataValue()
        {
        }

        /// <summary>
        /// The arguments go through the setters in order u1 to Target, x to Value and y to
        /// Timecode. For example, new ClipDataValue(0, 0f, 0f) matches the defaults and leaves
        /// IsChanged untouched.
        /// </summary>
        public ClipDataValue(uint u1, float x, float y)
        {
            Target = u1;
            Value = x;
            Timecode = y;
        }

        /// <summary>
        /// The field order here must stay aligned with Write, or records will be misread.
        /// </summary>
        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);
            Target = br.ReadUInt32();
            Value = br.ReadFloat();
            Timecode = br.ReadFloat();
        }

        public override void Write(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);
            bw.Write(Target);
            bw.Write(Value);
            bw.Write(Timecode);
        }
    }
}
