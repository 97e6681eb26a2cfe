/*
 * Reads and writes a versioned binary record holding a list of tagged clip events, then a list of
 * value-override groups, and exposes both as change-tracked lists for editing. Read takes the
 * version and an event count. For each event it reads a 32-bit tag, creates the nested event class
 * chosen for that tag, and lets that object read its own fixed fields from the same stream. After
 * the events come a count of override groups, each a 64-bit base value plus a counted list of
 * ClipDataValue items that read themselves. Write emits the same layout in the same order, so
 * every Read and Write pair must keep matching field order. Every property setter follows one
 * pattern: an equal value is ignored, otherwise it is stored, IsChanged is set and a change
 * notification is raised.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Shared;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    /// <summary>
    /// A packed resource made of a version, the event list and the override list; Read and Write
    /// are the only code here that touch the binary layout.
    /// </summary>
    public class ClipExtraDataResource : PackedResource, IVersionResource, IDisplayName
    {
        /// <summary>
        /// Hides the base class's Type with this resource's own type id; the parameterless
        /// constructor builds its default key from this value.
        /// </summary>
        public static new uint Type = 0x06AC244F;

        /// <summary>
        /// Backing field for Version; Read fills it first, before any other field of the record.
        /// </summary>
        uint version;
        public uint Version
        {
            get { return version; }
            // Equal values return early, so re-reading an unchanged version raises no notification
            // and leaves IsChanged alone.
            set { if (version.Equals(value)) return; version = value; IsChanged = true; OnPropertyChanged(); }
        }

        /// <summary>
        /// ClipEventData is marked with NewItemTypes naming thirteen of the concrete event classes
        /// declared below.
        /// </summary>
        [NewItemTypes(
            typeof(ParentEventData),
            typeof(UnparentEventData),
            typeof(ScriptEventData),
            typeof(SoundEventData),
            typeof(AdvanceFlipbookEventData),
            typeof(ClientLocationCaptureEventData),
            typeof(ClientLocationRestoreEventData),
            typeof(ClipEvent07807B9DData),
            typeof(ClipEvent0AF0DDAAData),
            typeof(ClipEvent0D65A114Data),
            typeof(ClipEvent2D48E903Data),
            typeof(ClipEvent986E1E25Data),
            typeof(ClipEvent9E5AD1C2Data)
        )]
        public abstract class ClipEventData : Serializable
        {
            /// <summary>
            /// StringEnumConverter makes Json.NET write the event kind as the enum member's name
            /// instead of its number.
            /// </summary>
            [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
            public abstract ClipEventType Type { get; }
        }

        /// <summary>
        /// Payload for tag 1 in Read's switch: seven consecutive 32-bit unsigned values, 28 bytes,
        /// with no length prefix. The reader therefore depends on this exact field count to find
        /// the next event's tag.
        /// </summary>
        public class ParentEventData : ClipEventData
        {
            public override ClipEventType Type => ClipEventType.Parent;

            uint u1;
            public uint U1 { get { return u1; } set { if (u1.Equals(value)) return; u1 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u2;
            public uint U2 { get { return u2; } set { if (u2.Equals(value)) return; u2 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u3;
            public uint U3 { get { return u3; } set { if (u3.Equals(value)) return; u3 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u4;
            public uint U4 { get { return u4; } set { if (u4.Equals(value)) return; u4 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u5;
            public uint U5 { get { return u5; } set { if (u5.Equals(value)) return; u5 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u6;
            public uint U6 { get { return u6; } set { if (u6.Equals(value)) return; u6 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u7;
            public uint U7 { get { return u7; } set { if (u7.Equals(value)) return; u7 = value; IsChanged = true; OnPropertyChanged(); } }

            /// <summary>
            /// Assigns through the properties rather than the fields, so loading a value that
            /// differs from the current one sets IsChanged and raises a notification.
            /// </summary>
            public override void Read(Stream stream)
            {
                // A fresh wrapper over the caller's stream; reads advance the shared stream
                // position, so the outer Read continues right after these 28 bytes.
                var accessor = new BinaryStreamWrapper(stream);

                U1 = accessor.ReadUInt32();
                U2 = accessor.ReadUInt32();
                U3 = accessor.ReadUInt32();
                U4 = accessor.ReadUInt32();
                U5 = accessor.ReadUInt32();
                U6 = accessor.ReadUInt32();
                U7 = accessor.ReadUInt32();
            }

            /// <summary>
            /// Must write U1 to U7 in exactly the order Read consumes them, or a written record
            /// reads back with shifted fields.
            /// </summary>
            public override void Write(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                accessor.Write(U1);
                accessor.Write(U2);
                accessor.Write(U3);
                accessor.Write(U4);
                accessor.Write(U5);
                accessor.Write(U6);
                accessor.Write(U7);
            }
        }

        /// <summary>
        /// Payload for tag 2: the same seven 32-bit values as the tag-1 payload, read and written
        /// in the same order.
        /// </summary>
        public class UnparentEventData : ClipEventData
        {
            public override ClipEventType Type => ClipEventType.Unparent;

            uint u1;
            public uint U1 { get { return u1; } set { if (u1.Equals(value)) return; u1 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u2;
            public uint U2 { get { return u2; } set { if (u2.Equals(value)) return; u2 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u3;
            public uint U3 { get { return u3; } set { if (u3.Equals(value)) return; u3 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u4;
            public uint U4 { get { return u4; } set { if (u4.Equals(value)) return; u4 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u5;
            public uint U5 { get { return u5; } set { if (u5.Equals(value)) return; u5 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u6;
            public uint U6 { get { return u6; } set { if (u6.Equals(value)) return; u6 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u7;
            public uint U7 { get { return u7; } set { if (u7.Equals(value)) return; u7 = value; IsChanged = true; OnPropertyChanged(); } }

            /// <summary>
            /// Consumes exactly 28 bytes, after which the outer loop expects the next event's tag.
            /// </summary>
            public override void Read(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                U1 = accessor.ReadUInt32();
                U2 = accessor.ReadUInt32();
                U3 = accessor.ReadUInt32();
                U4 = accessor.ReadUInt32();
                U5 = accessor.ReadUInt32();
                U6 = accessor.ReadUInt32();
                U7 = accessor.ReadUInt32();
            }

            public override void Write(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                accessor.Write(U1);
                accessor.Write(U2);
                accessor.Write(U3);
                accessor.Write(U4);
                accessor.Write(U5);
                accessor.Write(U6);
                accessor.Write(U7);
            }
        }

        /// <summary>
        /// Payload for tag 3 in Read's switch, three 32-bit values (12 bytes). The declaration sits
        /// above the tag-4 class, but the switch maps 3 here and 4 to ScriptEventData.
        /// </summary>
        public class SoundEventData : ClipEventData
        {
            public override ClipEventType Type => ClipEventType.Sound;

            uint u1;
            public uint U1 { get { return u1; } set { if (u1.Equals(value)) return; u1 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u2;
            public uint U2 { get { return u2; } set { if (u2.Equals(value)) return; u2 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u3;
            public uint U3 { get { return u3; } set { if (u3.Equals(value)) return; u3 = value; IsChanged = true; OnPropertyChanged(); } }

            /// <summary>
            /// Reads 12 bytes in U1, U2, U3 order; Write below mirrors that order.
            /// </summary>
            public override void Read(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                U1 = accessor.ReadUInt32();
                U2 = accessor.ReadUInt32();
                U3 = accessor.ReadUInt32();
            }

            public override void Write(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                accessor.Write(U1);
                accessor.Write(U2);
                accessor.Write(U3);
            }
        }

        /// <summary>
        /// Payload for tag 4: four 32-bit unsigned values followed by one float read through
        /// ReadFloat.
        /// </summary>
        public class ScriptEventData : ClipEventData
        {
            public override ClipEventType Type => ClipEventType.Script;

            uint u1;
            public uint U1 { get { return u1; } set { if (u1.Equals(value)) return; u1 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u2;
            public uint U2 { get { return u2; } set { if (u2.Equals(value)) return; u2 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u3;
            public uint U3 { get { return u3; } set { if (u3.Equals(value)) return; u3 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u4;
            public uint U4 { get { return u4; } set { if (u4.Equals(value)) return; u4 = value; IsChanged = true; OnPropertyChanged(); } }

            float u5;
            /// <summary>
            /// Uses == rather than Equals, so a NaN never matches the stored value and assigning
            /// NaN always counts as a change, even when NaN is already stored.
            /// </summary>
            public float U5 { get { return u5; } set { if (u5 == value) return; u5 = value; IsChanged = true; OnPropertyChanged(); } }

            public override void Read(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                U1 = accessor.ReadUInt32();
                U2 = accessor.ReadUInt32();
                U3 = accessor.ReadUInt32();
                U4 = accessor.ReadUInt32();
                // The float is the last field; moving it ahead of the integers would misplace
                // every field on both read and write.
                U5 = accessor.ReadFloat();
            }

            public override void Write(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                accessor.Write(U1);
                accessor.Write(U2);
                accessor.Write(U3);
                accessor.Write(U4);
                // Passing a float picks the wrapper's float overload, matching the ReadFloat call
                // in Read.
                accessor.Write(U5);
            }
        }

        /// <summary>
        /// Payload for tag 0x2D48E903: four 32-bit values, 16 bytes; its Type property reports
        /// OverrideIKFrameRange.
        /// </summary>
        public class ClipEvent2D48E903Data : ClipEventData
        {
            public override ClipEventType Type => ClipEventType.OverrideIKFrameRange;

            uint u1;
            public uint U1 { get { return u1; } set { if (u1.Equals(value)) return; u1 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u2;
            public uint U2 { get { return u2; } set { if (u2.Equals(value)) return; u2 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u3;
            public uint U3 { get { return u3; } set { if (u3.Equals(value)) return; u3 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u4;
            public uint U4 { get { return u4; } set { if (u4.Equals(value)) return; u4 = value; IsChanged = true; OnPropertyChanged(); } }

            /// <summary>
            /// Consumes 16 bytes in U1 to U4 order.
            /// </summary>
            public override void Read(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                U1 = accessor.ReadUInt32();
                U2 = accessor.ReadUInt32();
                U3 = accessor.ReadUInt32();
                U4 = accessor.ReadUInt32();
            }

            public override void Write(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                accessor.Write(U1);
                accessor.Write(U2);
                accessor.Write(U3);
                accessor.Write(U4);
            }
        }

        /// <summary>
        /// Payload for tag 0xCCA299FB: two 32-bit values, 8 bytes in all.
        /// </summary>
        public class AdvanceFlipbookEventData : ClipEventData
        {
            public override ClipEventType Type => ClipEventType.AdvanceFlipBook;

            uint u1;
            public uint U1 { get { return u1; } set { if (u1.Equals(value)) return; u1 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u2;
            public uint U2 { get { return u2; } set { if (u2.Equals(value)) return; u2 = value; IsChanged = true; OnPropertyChanged(); } }

            /// <summary>
            /// Reads U1 then U2; the next event's tag begins 8 bytes after this payload starts.
            /// </summary>
            public override void Read(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                U1 = accessor.ReadUInt32();
                U2 = accessor.ReadUInt32();
            }

            public override void Write(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                accessor.Write(U1);
                accessor.Write(U2);
            }
        }

        /// <summary>
        /// Payload for tag 0xCEA6378A: three 32-bit values, 12 bytes.
        /// </summary>
        public class TimelineScriptEventData : ClipEventData
        {
            public override ClipEventType Type => ClipEventType.TimelineScript;

            uint u1;
            public uint U1 { get { return u1; } set { if (u1.Equals(value)) return; u1 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u2;
            public uint U2 { get { return u2; } set { if (u2.Equals(value)) return; u2 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u3;
            public uint U3 { get { return u3; } set { if (u3.Equals(value)) return; u3 = value; IsChanged = true; OnPropertyChanged(); } }

            /// <summary>
            /// Reads 12 bytes; the order matches Write below.
            /// </summary>
            public override void Read(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                U1 = accessor.ReadUInt32();
                U2 = accessor.ReadUInt32();
                U3 = accessor.ReadUInt32();
            }

            public override void Write(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                accessor.Write(U1);
                accessor.Write(U2);
                accessor.Write(U3);
            }
        }

        /// <summary>
        /// Payload for tag 0xF76B94F7: three 32-bit values, 12 bytes.
        /// </summary>
        public class ClientLocationCaptureEventData : ClipEventData
        {
            public override ClipEventType Type => ClipEventType.ClientLocationCapture;

            uint u1;
            public uint U1 { get { return u1; } set { if (u1.Equals(value)) return; u1 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u2;
            public uint U2 { get { return u2; } set { if (u2.Equals(value)) return; u2 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u3;
            public uint U3 { get { return u3; } set { if (u3.Equals(value)) return; u3 = value; IsChanged = true; OnPropertyChanged(); } }

            /// <summary>
            /// Consumes U1, U2, U3 in order from the shared stream.
            /// </summary>
            public override void Read(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                U1 = accessor.ReadUInt32();
                U2 = accessor.ReadUInt32();
                U3 = accessor.ReadUInt32();
            }

            public override void Write(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                accessor.Write(U1);
                accessor.Write(U2);
                accessor.Write(U3);
            }
        }

        /// <summary>
        /// Payload for tag 0x10336F8F: three 32-bit values, 12 bytes, laid out like the capture
        /// payload above.
        /// </summary>
        public class ClientLocationRestoreEventData : ClipEventData
        {
            public override ClipEventType Type => ClipEventType.ClientLocationRestore;

            uint u1;
            public uint U1 { get { return u1; } set { if (u1.Equals(value)) return; u1 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u2;
            public uint U2 { get { return u2; } set { if (u2.Equals(value)) return; u2 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u3;
            public uint U3 { get { return u3; } set { if (u3.Equals(value)) return; u3 = value; IsChanged = true; OnPropertyChanged(); } }

            /// <summary>
            /// Reads 12 bytes in field order.
            /// </summary>
            public override void Read(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                U1 = accessor.ReadUInt32();
                U2 = accessor.ReadUInt32();
                U3 = accessor.ReadUInt32();
            }

            public override void Write(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                accessor.Write(U1);
                accessor.Write(U2);
                accessor.Write(U3);
            }
        }

        /// <summary>
        /// Payload for tag 0x0D65A114: four 32-bit values then one 16-bit value, 18 bytes. It is
        /// the only layout here besides the 0xF6D864D1 payload that ends on a 2-byte field.
        /// </summary>
        public class ClipEvent0D65A114Data : ClipEventData
        {
            uint u1;
            public uint U1 { get { return u1; } set { if (u1.Equals(value)) return; u1 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u2;
            public uint U2 { get { return u2; } set { if (u2.Equals(value)) return; u2 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u3;
            public uint U3 { get { return u3; } set { if (u3.Equals(value)) return; u3 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u4;
            public uint U4 { get { return u4; } set { if (u4.Equals(value)) return; u4 = value; IsChanged = true; OnPropertyChanged(); } }

            ushort u5;
            public ushort U5 { get { return u5; } set { if (u5.Equals(value)) return; u5 = value; IsChanged = true; OnPropertyChanged(); } }

            /// <summary>
            /// Declared after the fields, unlike most siblings; member order does not affect the
            /// binary layout, which only Read and Write define.
            /// </summary>
            public override ClipEventType Type => ClipEventType.DisableLocomotionVFXEvent;

            public override void Read(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                U1 = accessor.ReadUInt32();
                U2 = accessor.ReadUInt32();
                U3 = accessor.ReadUInt32();
                U4 = accessor.ReadUInt32();
                // Only two bytes are read here, so the following tag starts 18 bytes after this
                // payload's start, not 20.
                U5 = accessor.ReadUInt16();
            }

            public override void Write(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                accessor.Write(U1);
                accessor.Write(U2);
                accessor.Write(U3);
                accessor.Write(U4);
                // U5 is a ushort, so the 16-bit overload is chosen and Write stays symmetric with
                // ReadUInt16.
                accessor.Write(U5);
            }
        }

        /// <summary>
        /// Payload for tag 0xF6D864D1, with the same 4×32-bit plus 16-bit layout (18 bytes) as the
        /// 0x0D65A114 payload; its Type property reports EnableLocomotionVFXEvent.
        /// </summary>
        public class ClipEventF6D864D1Data : ClipEventData
        {
            uint u1;
            public uint U1 { get { return u1; } set { if (u1.Equals(value)) return; u1 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u2;
            public uint U2 { get { return u2; } set { if (u2.Equals(value)) return; u2 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u3;
            public uint U3 { get { return u3; } set { if (u3.Equals(value)) return; u3 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u4;
            public uint U4 { get { return u4; } set { if (u4.Equals(value)) return; u4 = value; IsChanged = true; OnPropertyChanged(); } }

            ushort u5;
            public ushort U5 { get { return u5; } set { if (u5.Equals(value)) return; u5 = value; IsChanged = true; OnPropertyChanged(); } }

            public override ClipEventType Type => ClipEventType.EnableLocomotionVFXEvent;

            /// <summary>
            /// Consumes 18 bytes; the final field is read with ReadUInt16.
            /// </summary>
            public override void Read(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                U1 = accessor.ReadUInt32();
                U2 = accessor.ReadUInt32();
                U3 = accessor.ReadUInt32();
                U4 = accessor.ReadUInt32();
                U5 = accessor.ReadUInt16();
            }

            public override void Write(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                accessor.Write(U1);
                accessor.Write(U2);
                accessor.Write(U3);
                accessor.Write(U4);
                accessor.Write(U5);
            }
        }

        /// <summary>
        /// Payload for tag 0x07807B9D: three 32-bit values, 12 bytes.
        /// </summary>
        public class ClipEvent07807B9DData : ClipEventData
        {
            public override ClipEventType Type => ClipEventType.UnmuteLocomotionSoundEvent;

            uint u1;
            public uint U1 { get { return u1; } set { if (u1.Equals(value)) return; u1 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u2;
            public uint U2 { get { return u2; } set { if (u2.Equals(value)) return; u2 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u3;
            public uint U3 { get { return u3; } set { if (u3.Equals(value)) return; u3 = value; IsChanged = true; OnPropertyChanged(); } }

            /// <summary>
            /// Reads U1 to U3 in order.
            /// </summary>
            public override void Read(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                U1 = accessor.ReadUInt32();
                U2 = accessor.ReadUInt32();
                U3 = accessor.ReadUInt32();
            }

            public override void Write(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                accessor.Write(U1);
                accessor.Write(U2);
                accessor.Write(U3);
            }
        }

        /// <summary>
        /// Payload for tag 0x986E1E25: five 32-bit values, 20 bytes.
        /// </summary>
        public class ClipEvent986E1E25Data : ClipEventData
        {
            public override ClipEventType Type => ClipEventType.DisableTerrainAlignmentFrameRange;

            uint u1;
            public uint U1 { get { return u1; } set { if (u1.Equals(value)) return; u1 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u2;
            public uint U2 { get { return u2; } set { if (u2.Equals(value)) return; u2 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u3;
            public uint U3 { get { return u3; } set { if (u3.Equals(value)) return; u3 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u4;
            public uint U4 { get { return u4; } set { if (u4.Equals(value)) return; u4 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u5;
            public uint U5 { get { return u5; } set { if (u5.Equals(value)) return; u5 = value; IsChanged = true; OnPropertyChanged(); } }

            /// <summary>
            /// Consumes 20 bytes; keep in step with Write below.
            /// </summary>
            public override void Read(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                U1 = accessor.ReadUInt32();
                U2 = accessor.ReadUInt32();
                U3 = accessor.ReadUInt32();
                U4 = accessor.ReadUInt32();
                U5 = accessor.ReadUInt32();
            }

            public override void Write(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                accessor.Write(U1);
                accessor.Write(U2);
                accessor.Write(U3);
                accessor.Write(U4);
                accessor.Write(U5);
            }
        }

        /// <summary>
        /// Payload for tag 0x9E5AD1C2: three 32-bit values, 12 bytes.
        /// </summary>
        public class ClipEvent9E5AD1C2Data : ClipEventData
        {
            public override ClipEventType Type => ClipEventType.MuteLocomotionSoundEvent;

            uint u1;
            public uint U1 { get { return u1; } set { if (u1.Equals(value)) return; u1 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u2;
            public uint U2 { get { return u2; } set { if (u2.Equals(value)) return; u2 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u3;
            public uint U3 { get { return u3; } set { if (u3.Equals(value)) return; u3 = value; IsChanged = true; OnPropertyChanged(); } }

            /// <summary>
            /// Reads U1 to U3 in order.
            /// </summary>
            public override void Read(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                U1 = accessor.ReadUInt32();
                U2 = accessor.ReadUInt32();
                U3 = accessor.ReadUInt32();
            }

            public override void Write(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                accessor.Write(U1);
                accessor.Write(U2);
                accessor.Write(U3);
            }
        }

        /// <summary>
        /// Payload for tag 0x0AF0DDAA: two 32-bit values, 8 bytes.
        /// </summary>
        public class ClipEvent0AF0DDAAData : ClipEventData
        {
            public override ClipEventType Type => ClipEventType.PreFootstepEvent;

            uint u1;
            public uint U1 { get { return u1; } set { if (u1.Equals(value)) return; u1 = value; IsChanged = true; OnPropertyChanged(); } }

            uint u2;
            public uint U2 { get { return u2; } set { if (u2.Equals(value)) return; u2 = value; IsChanged = true; OnPropertyChanged(); } }

            /// <summary>
            /// Reads U1 then U2; this is the smallest payload together with the 0xCCA299FB one.
            /// </summary>
            public override void Read(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                U1 = accessor.ReadUInt32();
                U2 = accessor.ReadUInt32();
            }

            public override void Write(Stream stream)
            {
                var accessor = new BinaryStreamWrapper(stream);

                accessor.Write(U1);
                accessor.Write(U2);
            }
        }

        /// <summary>
        /// Events in file order. Read fills this list in place, and Write emits it in list order
        /// with each item's tag in front.
        /// </summary>
        List<ClipEventData> events;
        public List<ClipEventData> EventData
        {
            get { return events; }
            // Equals on two lists compares references, so assigning a different list with
            // identical contents still counts as a change.
            set { if (Equals(events, value)) return; events = value; IsChanged = true; OnPropertyChanged(); }
        }

        /// <summary>
        /// Override groups in file order; Read replaces this list wholesale instead of clearing it.
        /// </summary>
        List<ClipDataValueOverride> overrides;
        public List<ClipDataValueOverride> ClipDataValueOverrides
        {
            get { return overrides; }
            // Like the event list, any new list instance counts as a change even when its contents
            // are equal.
            set { if (Equals(overrides, value)) return; overrides = value; IsChanged = true; OnPropertyChanged(); }
        }

        /// <summary>
        /// Looks up the clip header resource that shares this key's instance value and returns its
        /// clip name. The ?. chain yields null when no such file is found or its data is not a
        /// ClipHeaderResource.
        /// </summary>
        public string DisplayName => AppModel.Instance.GameFiles.Find(ClipHeaderResource.Type, Key.Instance)?.Data<ClipHeaderResource>()?.ClipName;

        /// <summary>
        /// Both lists are assigned through their setters; each replaces a null field, so a newly
        /// built resource already has IsChanged set.
        /// </summary>
        public ClipExtraDataResource(IResourceKey key) : base(key)
        {
            EventData = new List<ClipEventData>();
            ClipDataValueOverrides = new List<ClipDataValueOverride>();
        }

        /// <summary>
        /// Delegates to the key constructor with a key built from this resource's Type id.
        /// </summary>
        public ClipExtraDataResource() : this(new ResourceKey(Type))
        {
        }

        /// <summary>
        /// One override group: a 64-bit base value and the ClipDataValue items that follow it in
        /// the stream.
        /// </summary>
        public class ClipDataValueOverride
        {
            public ClipDataValueOverride()
            {
                // Starts with an empty list so Read can add items directly without a null check.
                Overrides = new List<ClipDataValue>();
            }

            /// <summary>
            /// Read fills this from 8 bytes with ReadUInt64, and Write emits it before the item
            /// count.
            /// </summary>
            public ulong BaseClipDataList { get; set; }

            /// <summary>
            /// Serialized as an Int32 count followed by each item's own Write output.
            /// </summary>
            public List<ClipDataValue> Overrides { get; set; }
        }

        /// <summary>
        /// Parses the whole record in one forward pass. There are no offsets or length prefixes, so
        /// every payload class must consume exactly its own byte count for the next field to line
        /// up.
        /// </summary>
        public override void Read(Stream stream)
        {
            var accessor = new BinaryStreamWrapper(stream);

            Version = accessor.ReadUInt32();
            // The version is checked against 5 right after it is read, before any event data is
            // parsed.
            this.CheckVersion(5);

            // A zero or negative count leaves the list empty. For example, with version 5, a count
            // of 2, a tag-3 event (4+12 bytes) and a tag-1 event (4+28 bytes), the override count
            // starts at byte 4+4+16+32 = 56.
            var eventCount = accessor.ReadInt32();
            // Clears the existing list object instead of replacing it, so anything holding a
            // reference to EventData sees the newly loaded events.
            EventData.Clear();
            for (int i = 0; i < eventCount; ++i)
            {
                // The tag picks the payload class; it is not stored on the object, which reports
                // its kind through its Type property instead.
                var type = accessor.ReadUInt32();
                ClipEventData eventData;
                switch (type)
                {
                    case 1: eventData = new ParentEventData(); break;
                    case 2: eventData = new UnparentEventData(); break;
                    case 3: eventData = new SoundEventData(); break;
                    case 4: eventData = new ScriptEventData(); break;
                    case 0x2D48E903: eventData = new ClipEvent2D48E903Data(); break;
                    case 0xCCA299FB: eventData = new AdvanceFlipbookEventData(); break;
                    case 0xCEA6378A: eventData = new TimelineScriptEventData(); break;
                    case 0x0D65A114: eventData = new ClipEvent0D65A114Data(); break;
                    case 0xF6D864D1: eventData = new ClipEventF6D864D1Data(); break;
                    case 0x10336F8F: eventData = new ClientLocationRestoreEventData(); break;
                    case 0xF76B94F7: eventData = new ClientLocationCaptureEventData(); break;
                    case 0x07807B9D: eventData = new ClipEvent07807B9DData(); break;
                    case 0x986E1E25: eventData = new ClipEvent986E1E25Data(); break;
                    case 0x9E5AD1C2: eventData = new ClipEvent9E5AD1C2Data(); break;
                    case 0x0AF0DDAA: eventData = new ClipEvent0AF0DDAAData(); break;
                    // An unknown tag stops parsing: events already read remain in EventData, and
                    // the override list is not touched.
                    default: throw new System.NotSupportedException($"Item type {type} is not supported");
                }

                // The payload reads from the same stream the wrapper uses, so the position moves
                // on past the payload before the next tag.
                eventData.Read(stream);
                EventData.Add(eventData);
            }

            // Override groups follow the last event immediately, with their own Int32 count.
            var overrideCount = accessor.ReadInt32();
            // Assigned through the setter, so reading always counts as a change to this property
            // because the list is a new instance.
            ClipDataValueOverrides = new List<ClipDataValueOverride>();
            for (int i = 0; i < overrideCount; ++i)
            {
                var clipDataValueOverride = new ClipDataValueOverride();

                // Reads 8 bytes for the group's base value before the group's item count.
                clipDataValueOverride.BaseClipDataList = accessor.ReadUInt64();

                // A zero or negative item count leaves the group with its empty list.
                var dataCount = accessor.ReadInt32();
                for (int j = 0; j < dataCount; ++j)
                {
                    var data = new ClipDataValue();
                    // Each ClipDataValue reads its own bytes; its size is defined by that class,
                    // not here.
                    data.Read(stream);
                    clipDataValueOverride.Overrides.Add(data);
                }

                ClipDataValueOverrides.Add(clipDataValueOverride);
            }
        }

        /// <summary>
        /// Emits fields in the same order Read consumes them: version, event count, tag plus
        /// payload for each event, then the override groups.
        /// </summary>
        public override void Write(Stream stream)
        {
            var accessor = new BinaryStreamWrapper(stream);

            // Writes the stored version unchanged; no version check happens on this side.
            accessor.Write(Version);

            // Count is an int, so the Int32 overload matches the ReadInt32 in Read.
            accessor.Write(EventData.Count);
            foreach (var eventData in EventData)
            {
                // The tag written is the numeric value of the event's Type enum. A round trip
                // reproduces the tag Read switched on only when that ClipEventType member's value
                // equals the tag in Read's switch.
                accessor.Write((uint)eventData.Type);
                eventData.Write(stream);
            }

            // Override groups follow the events, matching Read's order.
            accessor.Write(ClipDataValueOverrides.Count);
            foreach (var clipDataValueOverride in ClipDataValueOverrides)
            {
                accessor.Write(clipDataValueOverride.BaseClipDataList);
                // Each group's item count is written before its items, mirroring the ReadInt32
                // before the inner loop in Read.
                accessor.Write(clipDataValueOverride.Overrides.Count);
                foreach (var data in clipDataValueOverride.Overrides)
                    data.Write(stream);
            }
        }
    }
}
