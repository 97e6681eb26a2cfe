namespace SolneNia.Data.IO.CAS {
    using ProtoBuf;
    using SolneNia.Data.IO.Core;
    using ResourceKey = SolneNia.Data.IO.Core.ResourceKey;

    using System.IO;
    using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
    using EA.Draneto.Network;

    /// <summary>
    /// Represents a resource that contains MTX catalog data.
    /// </summary>
    public class MTXCatalogResource : PackedResource {
        /// <summary>
        /// Initializes a new instance of the <see cref="MTXCatalogResource"/> class.
        /// </summary>
        /// <param name="key">The resource key.</param>
        public MTXCatalogResource(IResourceKey key) : base(key) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MTXCatalogResource"/> class.
        /// </summary>
        public MTXCatalogResource() : this(new ResourceKey(Type)) {
        }

        /// <summary>
        /// Gets or sets the catalog data.
        /// </summary>
        [ExpandableObject]
        public EA.Draneto.Network.Catalog? Catalog {
            // The setter skips unchanged values, so reassigning the same catalog leaves IsChanged
            // untouched and raises no notification.
            get => catalog;
            set {
                if (Equals(catalog, value)) {
                    return;
                }

                catalog = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Catalog));
            }
        }

        /// <inheritdoc/>
        public override void Read(Stream stream) {
            // protobuf-net reads to the end of the stream, so the stream must hold exactly one
            // Catalog message and nothing after it.
            Catalog = Serializer.Deserialize<EA.Draneto.Network.Catalog>(stream);
        }

        /// <inheritdoc/>
        public override void Write(Stream stream) {
            // Assigning through the property on read marks the resource changed even right after
            // loading.
            Serializer.Serialize(stream, Catalog);
        }

        /// <summary>
        /// Stays null until Read runs or a catalog is assigned.
        /// </summary>
        private EA.Draneto.Network.Catalog? catalog;
        /// <summary>
        /// The resource type.
        /// </summary>
        public static uint Type = 1845434982;
    }
}
