namespace SolneNia.Data.IO.CAS {
    using ProtoBuf;
    using SolneNia.Data.IO.Core;

    using System.IO;
    using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
    using EA.Draneto.Persistence;

    /// <summary>
    /// Represents a resource that contains save game data.
    /// </summary>
    public class SaveGameDataResource : PackedResource {
        /// <summary>
        /// Initializes a new instance of the <see cref="SaveGameDataResource"/> class.
        /// </summary>
        /// <param name="key">The resource key.</param>
        public SaveGameDataResource(IResourceKey key) : base(key) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SaveGameDataResource"/> class.
        /// </summary>
        public SaveGameDataResource() : this(new ResourceKey(Type)) {
        }

        /// <summary>
        /// Gets or sets the save game data.
        /// </summary>
        [ExpandableObject]
        public EA.Draneto.Persistence.SaveGameData? SaveGameData {
            // Reads return the same instance, so edits made inside the grid change the object in
            // place without passing through this setter.
            get => saveGameData;
            set {
                if (Equals(saveGameData, value)) {
                    return;
                }

                saveGameData = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SaveGameData));
            }
        }

        /// <inheritdoc/>
        public override void Read(Stream stream) {
            // Reading the entire stream as a single SaveGameData message; nothing else may follow
            // it in the resource.
            SaveGameData = Serializer.Deserialize<EA.Draneto.Persistence.SaveGameData>(stream);
        }

        /// <inheritdoc/>
        public override void Write(Stream stream) {
            // Output is the bare protobuf encoding, matching what Read expects back.
            Serializer.Serialize(stream, SaveGameData);
        }

        private EA.Draneto.Persistence.SaveGameData? saveGameData;
        /// <summary>
        /// The resource type.
        /// </summary>
        public static uint Type = 13;
    }
}
