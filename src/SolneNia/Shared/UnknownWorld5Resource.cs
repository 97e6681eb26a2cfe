/*
 * Holds a versioned record of seven floats, stored as a uint version followed by the floats. F7 is
 * in the stream only when the version is above 2. Read and Write test the same condition, so a
 * version 2 resource round-trips as six floats. Each setter skips equal values; otherwise it marks
 * the resource changed and raises a notification.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Shared
{
    public class UnknownWorld5Resource : PackedResource, IVersionResource
    {
        uint version;
        float f1;
        float f2;
        float f3;
        float f4;
        float f5;
        float f6;
        float f7;

        public uint Version
        {
            get => version;
            set
            {
                if (version == value)
                {
                    return;
                }

                version = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Floats compare with ==, so assigning NaN always counts as a change because NaN never
        /// equals itself, and assigning -0 over 0 counts as no change.
        /// </summary>
        public float F1
        {
            get => f1;
            set
            {
                if (f1 == value)
                {
                    return;
                }

                f1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public float F2
        {
            get => f2;
            set
            {
                if (f2 == value)
                {
                    return;
                }

                f2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public float F3
        {
            get => f3;
            set
            {
                if (f3 == value)
                {
                    return;
                }

                f3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public float F4
        {
            get => f4;
            set
            {
                if (f4 == value)
                {
                    return;
                }

                f4 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public float F5
        {
            get => f5;
            set
            {
                if (f5 == value)
                {
                    return;
                }

                f5 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public float F6
        {
            get => f6;
            set
            {
                if (f6 == value)
                {
                    return;
                }

                f6 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public float F7
        {
            get => f7;
            set
            {
                if (f7 == value)
                {
                    return;
                }

                f7 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Version and all floats start at zero until Read or a caller sets them.
        /// </summary>
        public UnknownWorld5Resource(IResourceKey key) : base(key) { }
        public UnknownWorld5Resource() : this(new ResourceKey(Type)) { }

        public static uint Type = 0xBC80ED59;

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);

            // Version must be set before the floats because the F7 test below depends on it.
            Version = r.ReadUInt32();

            //Check version
            this.CheckVersion(0x3);

            F1 = r.ReadFloat();
            F2 = r.ReadFloat();
            F3 = r.ReadFloat();
            F4 = r.ReadFloat();
            F5 = r.ReadFloat();
            F6 = r.ReadFloat();
            // For example, version 3 takes 4 + 7×4 = 32 bytes and version 2 takes 4 + 6×4 = 28
            // bytes.
            if (Version > 0x2)
            {
                F7 = r.ReadFloat();
            }
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            w.Write(Version);

            w.Write(F1);
            w.Write(F2);
            w.Write(F3);
            w.Write(F4);
            w.Write(F5);
            w.Write(F6);

            // Uses the current Version, so changing Version between Read and Write adds or drops
            // F7 in the output.
            if(Version > 0x2)
            {
                w.Write(F7);
            }
        }
    }
}
