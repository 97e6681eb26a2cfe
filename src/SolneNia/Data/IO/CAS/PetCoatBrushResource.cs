namespace SolneNia.Data.IO.CAS {
    using SolneNia.Data.IO.Core;
    using SolneNia.Data.IO.Util;

    using System.IO;

    /// <summary>
    /// Represents a resource that contains pet coat brush data.
    /// </summary>
    public class PetCoatBrushResource : PackedResource, IVersionResource {
        /// <summary>
        /// The resource type.
        /// </summary>
        public static uint Type = 2642310488;

        /// <summary>
        /// Initializes a new instance of the <see cref="PetCoatBrushResource"/> class.
        /// </summary>
        /// <param name="key">The resource key.</param>
        public PetCoatBrushResource(IResourceKey key) : base(key) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PetCoatBrushResource"/> class.
        /// </summary>
        public PetCoatBrushResource() : this(new ResourceKey(Type)) {
        }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        public uint Version {
            get => version;
            set {
                // Version is stored before CheckVersion runs, so an unsupported value is still
                // visible on the resource when the check fails.
                if (version == value) {
                    return;
                }

                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        /// <summary>
        /// Gets or sets the first image key.
        /// </summary>
        public ulong Image1 {
            get => image1;
            set {
                if (image1 == value) {
                    return;
                }

                image1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Image1));
            }
        }

        /// <summary>
        /// Gets or sets the second image key.
        /// </summary>
        public ulong Image2 {
            get => image2;
            set {
                if (image2 == value) {
                    return;
                }

                image2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Image2));
            }
        }

        /// <summary>
        /// Gets or sets the unknown property B1.
        /// </summary>
        public byte B1 {
            get => b1;
            set {
                if (b1 == value) {
                    return;
                }

                b1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(B1));
            }
        }

        /// <summary>
        /// Gets or sets the unknown property F1.
        /// </summary>
        public float F1 {
            get => f1;
            set {
                if (f1 == value) {
                    return;
                }

                f1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F1));
            }
        }

        /// <summary>
        /// Gets or sets the unknown property F2.
        /// </summary>
        public float F2 {
            get => f2;
            set {
                if (f2 == value) {
                    return;
                }

                f2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F2));
            }
        }

        /// <summary>
        /// Gets or sets the unknown property F3.
        /// </summary>
        public float F3 {
            get => f3;
            set {
                if (f3 == value) {
                    return;
                }

                f3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F3));
            }
        }

        /// <summary>
        /// Gets or sets the unknown property F4.
        /// </summary>
        public float F4 {
            get => f4;
            set {
                if (f4 == value) {
                    return;
                }

                f4 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F4));
            }
        }

        /// <summary>
        /// Gets or sets the unknown property F5.
        /// </summary>
        public float F5 {
            get => f5;
            set {
                if (f5 == value) {
                    return;
                }

                f5 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F5));
            }
        }

        /// <inheritdoc/>
        public override void Read(Stream stream) {
            BinaryStreamWrapper reader = new(stream);
            Version = reader.ReadUInt32();
            // Checked right after the version field, before any further bytes are consumed.
            this.CheckVersion(6u, 0u);

            // Fixed layout after the version: two ulong keys, one byte, then five floats, 37 bytes
            // in all, 41 with the version.
            Image1  = reader.ReadUInt64();
            Image2  = reader.ReadUInt64();
            B1      = reader.ReadByte();
            F1      = reader.ReadFloat();
            // Floats compare with ==, so NaN never equals itself and reassigning NaN always marks
            // the resource changed.
            F2      = reader.ReadFloat();
            F3      = reader.ReadFloat();
            F4      = reader.ReadFloat();
            F5      = reader.ReadFloat();
        }

        /// <inheritdoc/>
        public override void Write(Stream stream) {
            BinaryStreamWrapper writer = new(stream);

            // Write does not check the version, so whatever value is set is written back as is.
            writer.Write(Version);

            // Fields must be written in exactly the order Read consumes them; any reordering
            // misaligns every later field.
            writer.Write(Image1);
            writer.Write(Image2);
            writer.Write(B1);
            writer.Write(F1);
            // Each float is four bytes, so F1 through F5 take twenty bytes together.
            writer.Write(F2);
            writer.Write(F3);
            writer.Write(F4);
            writer.Write(F5);
        }

        /// <summary>
        /// All fields default to zero until Read runs.
        /// </summary>
        private uint version;
        private ulong image1;
        private ulong image2;
        private byte b1;
        private float f1;
        private float f2;
        private float f3;
        private float f4;
        private float f5;
    }
}
