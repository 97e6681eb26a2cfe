namespace SolneNia.Data.IO.CAS {
    using ProtoBuf;
    using SolneNia.Data.IO.Core;

    using System.IO;
    using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
    using EA.Draneto.Persistence;

    /// <summary>
    /// Represents a resource that contains zone object data.
    /// </summary>
    public class ZoneObjectDataResource : PackedResource {
        /// <summary>
        /// Initializes a new instance of the <see cref="ZoneObjectDataResource"/> class.
        /// </summary>
        /// <param name="key">The resource key.</param>
        public ZoneObjectDataResource(IResourceKey key) : base(key) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ZoneObjectDataResource"/> class.
        /// </summary>
        public ZoneObjectDataResource() : this(new ResourceKey(Type)) {
        }

        /// <summary>
        /// Gets or sets the zone object data.
        /// </summary>
        [ExpandableObject]
        public EA.Draneto.Persistence.ZoneObjectData? ZoneObjectData {
            // Equality here is whatever ZoneObjectData.Equals gives; for a message class without
            // an override that is reference equality, so a new but identical instance still counts
            // as a change.
            get => zoneObjectData;
            set {
                if (Equals(zoneObjectData, value)) {
                    return;
                }

                zoneObjectData = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ZoneObjectData));
            }
        }

        /// <inheritdoc/>
        public override void Read(Stream stream) {
            // The whole remaining stream is treated as one ZoneObjectData message; trailing bytes
            // would be parsed as more fields.
            ZoneObjectData = Serializer.Deserialize<EA.Draneto.Persistence.ZoneObjectData>(stream);
        }

        /// <inheritdoc/>
        public override void Write(Stream stream) {
            // Writes only the message bytes, with no length prefix or header around them.
            Serializer.Serialize(stream, ZoneObjectData);
        }

        private EA.Draneto.Persistence.ZoneObjectData? zoneObjectData;
        /// <summary>
        /// The resource type.
        /// </summary>
        public static uint Type = 6;
    }
}
