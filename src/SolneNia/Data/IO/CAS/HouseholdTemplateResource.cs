namespace SolneNia.Data.IO.CAS {
    using ProtoBuf;
    using SolneNia.Data.IO.Core;
    using ResourceKey = SolneNia.Data.IO.Core.ResourceKey;

    using System.ComponentModel;
    using System.IO;
    using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
    using EA.Draneto.Network;

    /// <summary>
    /// Represents a resource that contains household template data.
    /// </summary>
    public class HouseholdTemplateResource : PackedResource, IDisplayName {
        /// <summary>
        /// Initializes a new instance of the <see cref="HouseholdTemplateResource"/> class.
        /// </summary>
        /// <param name="key">The resource key.</param>
        public HouseholdTemplateResource(IResourceKey key) : base(key) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HouseholdTemplateResource"/> class.
        /// </summary>
        public HouseholdTemplateResource() : this(new ResourceKey(Type)) {
        }

        /// <summary>
        /// Gets or sets unknown property U1.
        /// </summary>
        public uint U1 {
            // Stored and written back verbatim as the first four bytes of the record.
            get => u1;
            set {
                if (u1 == value) {
                    return;
                }

                u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        /// <summary>
        /// Gets or sets unknown property B1.
        /// </summary>
        public byte[]? B1 {
            get => b1;
            set {
                // Arrays compare by reference here, so an equal copy still raises IsChanged.
                if (Equals(b1, value)) {
                    return;
                }

                b1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(B1));
            }
        }

        /// <summary>
        /// Gets or sets the family data.
        /// </summary>
        [ExpandableObject]
        public EA.Draneto.Network.FamilyData? FamilyData {
            get => familyData;
            set {
                if (Equals(familyData, value)) {
                    return;
                }

                familyData = value;
                IsChanged = true;
                // DisplayName is derived from the family name, so it is notified whenever the
                // family data changes.
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(FamilyData));
            }
        }

        /// <inheritdoc/>
        public string? DisplayName => FamilyData?.family_account?.familyname;

        /// <inheritdoc/>
        public override void Read(Stream stream) {
            // The reader is not disposed, because disposing it would also close the caller's
            // stream.
            BinaryReader reader = new(stream);
            // Layout: uint U1, int32 length N, N bytes of FamilyData message, then all remaining
            // bytes as B1.
            U1 = reader.ReadUInt32();

            //read family data
            int size = reader.ReadInt32();
            using (MemoryStream memoryStream = new()) {
                // ReadBytes returns fewer bytes than asked at end of stream, so a short record
                // yields a truncated message rather than an exception here; a negative size
                // throws.
                byte[] buffer = reader.ReadBytes(size);
                memoryStream.Write(buffer, 0, buffer.Length);
                memoryStream.Position = 0;
                FamilyData = Serializer.Deserialize<EA.Draneto.Network.FamilyData>(memoryStream);
            }

            //read B1
            int leftover = (int)(stream.Length - stream.Position);
            B1 = reader.ReadBytes(leftover);
        }

        /// <inheritdoc/>
        public override void Write(Stream stream) {
            // The writer is left undisposed so the caller's stream stays open.
            BinaryWriter writer = new(stream);
            writer.Write(U1);

            //write family data
            using (MemoryStream memoryStream = new()) {
                // Serialized into a buffer first because the length prefix must precede the
                // message and is only known afterwards.
                Serializer.Serialize(memoryStream, FamilyData);
                writer.Write((uint)memoryStream.Length);
                memoryStream.Position = 0L;
                // Copies directly to the stream; BinaryWriter keeps no buffer of its own, so this
                // lands after the length prefix in order.
                memoryStream.CopyTo(stream);
            }

            //write B1
            if (B1 != null) {
                // A null B1 writes nothing, which Read gives back as an empty array.
                writer.Write(B1);
            }
        }

        private uint u1;
        private byte[]? b1;
        private EA.Draneto.Network.FamilyData? familyData;
        /// <summary>
        /// The resource type.
        /// </summary>
        public static uint Type = 3015981296;
    }
}
