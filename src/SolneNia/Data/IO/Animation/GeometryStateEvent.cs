/*
 * Clip event of type GeometryState whose payload is a target prop hash followed by a geometry
 * state string. Read assigns both through the property setters, so differing values mark the event
 * changed and raise notifications. Write emits them in the same order, with the string encoding
 * chosen by the clip version.
 */
using SolneNia.Data.IO.Util;
using System;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    public class GeometryStateEvent : ClipEvent
    {
        private string geometry_state;
        private uint target_asm_prop_name_hash;
        public GeometryStateEvent(ClipResource clip)
            : base(ClipEventType.GeometryState, clip)
        {

        }

        public string GeometryState
        {
            get => geometry_state;
            set
            {
                // The comparison is ordinal, so values that differ only in case still count as a
                // change.
                if (string.Equals(geometry_state, value, StringComparison.Ordinal))
                {
                    return;
                }
                geometry_state = value;
                IsChanged = true;
                OnPropertyChanged(nameof(GeometryState));
            }
        }

        public uint TargetASMPropNameHash
        {
            get => target_asm_prop_name_hash;
            set
            {
                if (target_asm_prop_name_hash == value)
                {
                    return;
                }
                target_asm_prop_name_hash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(TargetASMPropNameHash));
            }
        }

        public override void Read(Stream stream)
        {
            base.Read(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            // The hash precedes the string in the stream; swapping these would misalign every
            // later field.
            TargetASMPropNameHash = s.ReadUInt32();
            GeometryState = ReadString(s);
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            s.Write(TargetASMPropNameHash);
            WriteString(s, GeometryState);
        }
    }
}
