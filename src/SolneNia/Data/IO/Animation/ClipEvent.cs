/*
 * Defines the shared header and the factory for clip events. Every event starts with two unsigned
 * header words and a float timecode, which the base Read and Write handle; subclasses call them
 * first and then add their own payload in the same order on both sides. Create maps a
 * ClipEventType to a new subclass instance that holds only defaults until Read is called on it.
 * ReadString and WriteString pick the string encoding from the owning clip's Version, so every
 * string-bearing subclass needs a non-null clip.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    public abstract class ClipEvent : Serializable
    {
        /// <summary>
        /// Fixed at construction by each subclass constructor and exposed read-only through Type.
        /// </summary>
        protected ClipEventType type;
        /// <summary>
        /// The owning clip is not checked for null here, but ReadString, WriteString and the
        /// version-gated subclass code dereference it.
        /// </summary>
        protected ClipResource clip;
        private uint header1;
        private uint header2;
        private float timecode;
        public uint Header1
        {
            get
            {
                return header1;
            }
            set
            {
                // This is the change-tracking pattern the setters share: an equal value returns
                // early; otherwise the field is stored, IsChanged is set and a notification names
                // the property.
                if (header1 == value)
                {
                    return;
                }
                header1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Header1));
            }
        }
        public uint Header2
        {
            get
            {
                return header2;
            }
            set
            {
                if (header2 == value)
                {
                    return;
                }
                header2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Header2));
            }
        }
        public float Timecode
        {
            get
            {
                return timecode;
            }
            set
            {
                if (timecode == value)
                {
                    return;
                }
                timecode = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Timecode));
            }
        }

        public override void Read(Stream stream)
        {
            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            // Assigned through the setters, so any header value that differs from the current one
            // sets IsChanged and raises a notification while loading.
            Header1 = s.ReadUInt32();
            Header2 = s.ReadUInt32();
            Timecode = s.ReadFloat();
        }
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            // Written in the same order as Read: Header1, Header2, then Timecode.
            s.Write(Header1);
            s.Write(Header2);
            s.Write(Timecode);
        }
        /// <summary>
        /// Clips with Version above 14 store strings in Pascal32 form; Version 14 and below use the
        /// fixed form with the arguments 128 and 8 in little-endian order. For example, Version 15
        /// reads Pascal32 and Version 14 reads the fixed form.
        /// </summary>
        protected string ReadString(BinaryStreamWrapper s)
        {
            if (clip.Version > 14)
                return s.ReadString(StringType.Pascal32);
            else
                return s.ReadFixedString(128, 8, ByteOrder.LittleEndian);
        }

        /// <summary>
        /// Must apply the same version test as ReadString; otherwise a string written in one form
        /// would be read back in the other, and the rest of the payload would be misread.
        /// </summary>
        protected void WriteString(BinaryStreamWrapper s, string str)
        {
            if (clip.Version > 14)
                s.WriteString(str, StringType.Pascal32);
            else
                s.WriteFixedString(str, 128, 8, ByteOrder.LittleEndian);
        }

        /// <summary>
        /// Protected so that instances come only from subclasses, each of which passes its own
        /// ClipEventType.
        /// </summary>
        protected ClipEvent(ClipEventType type, ClipResource clip)
        {
            this.type = type;
            this.clip = clip;
        }

        public ClipEventType Type => type;

        /// <summary>
        /// Gives code in the same assembly access to the owning clip.
        /// </summary>
        internal ClipResource OwnerClip => clip;

        /// <summary>
        /// Builds an empty event object for type without touching any stream. The caller must still
        /// run Read on it, or set its properties, before Write.
        /// </summary>
        public static ClipEvent Create(ClipEventType type, ClipResource clip)
        {
            ClipEvent e = null;

            switch (type)
            {
                case ClipEventType.DspInterval:
                    e = new DspIntervalEvent(clip);
                    break;
                case ClipEventType.BlockTransition:
                    e = new BlockTransitionEvent(clip);
                    break;
                case ClipEventType.DestroyProp:
                    e = new DestroyPropEvent(clip);
                    break;
                case ClipEventType.SuppressLipSync:
                    e = new SuppressLipSyncEvent(clip);
                    break;
                case ClipEventType.StopEffect:
                    e = new StopEffectEvent(clip);
                    break;
                case ClipEventType.DoubleModifierSound:
                    e = new DoubleModifierSoundEffect(clip);
                    break;
                case ClipEventType.Reaction:
                    e = new ReactionEvent(clip);
                    break;
                case ClipEventType.Censor:
                    e = new CensorEvent(clip);
                    break;
                case ClipEventType.Sound:
                    e = new SoundEvent(clip);
                    break;
                case ClipEventType.EnableFacialOverlay:
                    e = new EnableFacialOverlayEvent(clip);
                    break;
                case ClipEventType.Effect:
                    e = new EffectEvent(clip);
                    break;
                case ClipEventType.GeometryState:
                    e = new GeometryStateEvent(clip);
                    break;
                case ClipEventType.MaterialState:
                    e = new MaterialStateEvent(clip);
                    break;
                case ClipEventType.Parent:
                    e = new ParentEvent(clip);
                    break;
                case ClipEventType.Script:
                    e = new ScriptEvent(clip);
                    break;
                case ClipEventType.ServerSoundStart:
                    e = new ServerSoundStartEvent(clip);
                    break;
                case ClipEventType.ServerSoundStop:
                    e = new ServerSoundStopEvent(clip);
                    break;
                case ClipEventType.Snap:
                    e = new SnapEvent(clip);
                    break;
                case ClipEventType.Visibility:
                    e = new VisibilityEvent(clip);
                    break;
                case ClipEventType.LocationSoundEvent:
                    e = new SolneNia.Shared.LocationSoundEvent(clip);
                    break;
                case ClipEventType.FadeObject:
                    e = new SolneNia.Shared.FadeObjectEvent(clip);
                    break;
                case ClipEventType.FocusCompatability:
                    e = new FocusCompatabilityEvent(clip);
                    break;
                case ClipEventType.DisableObjectHighlight:
                    e = new DisableObjectHighlightEvent(clip);
                    break;
                case ClipEventType.ThighTargetOffsetEx:
                    e = new SolneNia.Shared.ThighTargetOffsetExEvent(clip);
                    break;
                case ClipEventType.TargetOffset:
                    e = new SolneNia.Shared.TargetOffsetEvent(clip);
                    break;
                case ClipEventType.DisableTailOverlay:
                    e = new SolneNia.Shared.DisableTailOverlayEvent(clip);
                    break;
                case ClipEventType.CameraTether:
                    e = new SolneNia.Shared.CameraTetherEvent(clip);
                    break;
                // Any type not listed, including values with no named enum member, falls back to
                // UnknownClipEvent, which is given the type value.
                default:
                    e = new UnknownClipEvent(type, clip);
                    break;
            }

            return e;
        }


        /// <summary>
        /// Interpolating an enum yields its member name, or the number itself for a value that has
        /// no named member.
        /// </summary>
        public override string ToString()
        {
            return $"{Type}";
        }
    }
}
