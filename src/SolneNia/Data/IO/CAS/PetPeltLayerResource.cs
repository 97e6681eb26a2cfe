using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;
using SolneNia.Shared;

namespace SolneNia.Data.IO.CAS {
    using SolneNia.Data.IO.Core;
    using SolneNia.Data.IO.Util;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Represents a resource that contains pet pelt layer data.
    /// </summary>
    public class PetPeltLayerResource : PackedResource, IVersionResource, IDisplayName, ICASTagList {
        /// <summary>
        /// The resource type.
        /// </summary>
        public static uint Type = 649036600;

        /// <summary>
        /// Initializes a new instance of the <see cref="PetPeltLayerResource"/> class.
        /// </summary>
        /// <param name="key">The resource key.</param>
        public PetPeltLayerResource(IResourceKey key) : base(key) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PetPeltLayerResource"/> class.
        /// </summary>
        public PetPeltLayerResource() : this(new ResourceKey(Type)) {
        }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        public uint Version {
            get => version;
            set {
                if (version == value) {
                    return;
                }

                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        /// <summary>
        /// Gets or sets the layer usage.
        /// </summary>
        public PetPeltLayerUsage LayerUsage {
            // Stored as a single byte on disk, so values above 255 lose their high bits when
            // written.
            get => layerUsage;
            set {
                if (layerUsage == value) {
                    return;
                }

                layerUsage = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LayerUsage));
            }
        }

        /// <summary>
        /// Gets or sets the sort order.
        /// </summary>
        public float SortOrder {
            get => sortOrder;
            set {
                if (sortOrder == value) {
                    return;
                }

                sortOrder = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SortOrder));
            }
        }

        /// <summary>
        /// Gets or sets the unknown property U2.
        /// </summary>
        public uint U2 {
            get => u2;
            set {
                if (u2 == value) {
                    return;
                }

                u2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U2));
            }
        }

        /// <summary>
        /// Gets or sets the name key.
        /// </summary>
        public uint NameKey {
            get => nameKey;
            set {
                if (nameKey == value) {
                    return;
                }

                nameKey = value;
                IsChanged = true;
                // DisplayName depends on NameKey, so its change is announced alongside it.
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(NameKey));
            }
        }

        /// <summary>
        /// Gets or sets the texture key.
        /// </summary>
        public ulong TextureKey {
            get => textureKey;
            set {
                if (textureKey == value) {
                    return;
                }

                textureKey = value;
                IsChanged = true;
                OnPropertyChanged(nameof(TextureKey));
            }
        }

        /// <summary>
        /// Gets or sets the thumbnail key.
        /// </summary>
        public ulong ThumbnailKey {
            get => thumbnailKey;
            set {
                if (thumbnailKey == value) {
                    return;
                }

                thumbnailKey = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ThumbnailKey));
            }
        }

        /// <summary>
        /// Gets or sets the tags.
        /// </summary>
        public List<Tag> Tags {
            get => tags;
            set {
                // Assigning another list with the same tags still counts as a change, since lists
                // compare by reference.
                if (Equals(tags, value)) {
                    return;
                }

                tags = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(Tags));
            }
        }

        /// <inheritdoc/>
        public string? DisplayName {
            get {
                // A uint cannot be negative, so this tests for zero: with no name key, the first
                // tag's value is shown, or null when there are no tags.
                if (NameKey <= 0) {
                    return Tags.Select(x => x.TagValue.ToString()).FirstOrDefault();
                }

                // Looks the name up in the shared string table held by the application model.
                return AppModel.Instance.GlobalStringTable.GetValue(NameKey);
            }
        }

        /// <summary>
        /// Gets or sets the linked pelt layer.
        /// </summary>
        public ulong LinkedPeltLayer {
            get => linkedPeltLayer;
            // Private set: changed only by Read, and present only for version 6 and above.
            private set {
                if (linkedPeltLayer == value) {
                    return;
                }

                linkedPeltLayer = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LinkedPeltLayer));
            }
        }

        /// <inheritdoc/>
        public override void Read(Stream stream) {
            BinaryStreamWrapper reader  = new(stream);
            Version                     = reader.ReadUInt32();
            // Version goes through the property before the check, so a rejected version still
            // leaves the resource with that value.
            this.CheckVersion(6u, 0u);

            // On disk U2 comes before SortOrder and LayerUsage, unlike the property order; this
            // sequence is what Write must match.
            U2          = reader.ReadUInt32();
            SortOrder   = reader.ReadFloat();
            LayerUsage  = (PetPeltLayerUsage)reader.ReadByte();

            // The linked layer field exists only from version 6; older records go straight from
            // LayerUsage to NameKey.
            if (Version >= 6) {
                LinkedPeltLayer = reader.ReadUInt64();
            }

            NameKey         = reader.ReadUInt32();
            TextureKey      = reader.ReadUInt64();
            ThumbnailKey    = reader.ReadUInt64();

            // A negative count skips the loop and leaves Tags empty.
            int numTags     = reader.ReadInt32();
            // Cleared in place instead of replaced, so the Tags setter does not run and no change
            // notification fires for it.
            Tags.Clear();
            for (int i = 0; i < numTags; ++i) {
                // Each tag is six bytes: a ushort category followed by a uint value.
                Tags.Add(new Tag {
                    Category = (TagCategory)reader.ReadUInt16(),
                    TagValue = (TagValue)reader.ReadUInt32(),
                });
            }
        }

        /// <inheritdoc/>
        public override void Write(Stream stream) {
            BinaryStreamWrapper writer = new(stream);

            writer.Write(Version);
            writer.Write(U2);
            writer.Write(SortOrder);
            writer.Write((byte)LayerUsage);

            // Must follow the same version rule as Read, or the record would come back with its
            // fields shifted.
            if (Version >= 6) {
                writer.Write(LinkedPeltLayer);
            }

            writer.Write(NameKey);
            writer.Write(TextureKey);
            writer.Write(ThumbnailKey);

            // Count is written as a four-byte int, matching the int32 read back.
            writer.Write(Tags.Count);
            foreach (Tag tag in Tags) {
                writer.Write((ushort)tag.Category);
                writer.Write((uint)tag.TagValue);
            }
        }

        private uint version;
        private PetPeltLayerUsage layerUsage;
        private float sortOrder;
        private uint u2;
        private uint nameKey;
        private ulong textureKey;
        private ulong thumbnailKey;
        /// <summary>
        /// Initialized here so Tags is never null before Read and DisplayName can enumerate it.
        /// </summary>
        private List<Tag> tags = new();
        private ulong linkedPeltLayer;
    }
}
