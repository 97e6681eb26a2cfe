/*
 * Holds one region description record and converts it to and from a versioned binary layout,
 * exposing each field as a change-notifying property. Read takes the version first and then every
 * field in a fixed order. It adds the map flash hash and household list only above version 10, and
 * a final byte only from version 12. Write emits the same fields under the same conditions, so a
 * round trip at one version keeps the layout. The name and description texts are looked up from
 * the global string table on each get rather than stored.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Shared;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Data.IO
{
    /// <summary>
    /// Besides the binary fields, it supplies a display name through the interface, taken from the
    /// localized region name.
    /// </summary>
    public class RegionDescriptionResource : PackedResource, IDisplayName, IVersionResource
    {
        /// <summary>
        /// Version given to newly built resources.
        /// </summary>
        private static readonly uint RESOURCE_VERSION = 11;
        /// <summary>
        /// Type id used for the key that the parameterless constructor builds.
        /// </summary>
        public static uint Type = 3596464121;

        /// <summary>
        /// Binary format version; it decides which trailing sections Read and Write handle.
        /// </summary>
        private uint _version;
        private uint _regionNameKey;
        private uint _regionDescriptionKey;
        private uint _simoleonPrice;
        private uint _devCategoryFlags;
        private ulong _regionImageFileNameHash;
        private ulong _ambienceFileInstanceId;
        private float _thumbnailCameraPitch;
        private float _thumbnailCameraYaw;
        private float _thumbnailCameraWidth;
        private byte _thumbnailTimeOfDayHour;
        private byte _thumbnailTimeOfDayMinute;
        private ulong _regionThumbnailFileNameHash;
        private ulong _mapBackgroundFileNameHash;
        private float _lightRotationOffset;
        private byte _isDestinationWorld;
        private byte _isPlayerFacing;
        private ulong _parallaxLayerImageFileNameHash1;
        private ulong _parallaxLayerImageFileNameHash2;
        private ulong _parallaxLayerImageFileNameHash3;
        private ulong _parallaxLayerImageFileNameHash4;
        private ulong _parallaxLayerImageFileNameHash5;
        private ulong _overlayImageFileNameHash;
        private ulong _mapFlashFileNameHash;
        /// <summary>
        /// Household entries are raw 64-bit values; the list is created in the constructor and
        /// refilled in place by Read.
        /// </summary>
        private List<ulong> _householdDescriptions;
        /// <summary>
        /// Single trailing byte, present in the binary form only when Version is 12 or more.
        /// </summary>
        private byte _u1;

        /// <summary>
        /// Builds a resource with a fresh key of this resource's type.
        /// </summary>
        public RegionDescriptionResource()
            : this(new ResourceKey(Type))
        {
        }

        public RegionDescriptionResource(IResourceKey key) : base(key)
        {
            // New resources start at version 11, so Write emits the map flash hash and household
            // list but not the trailing U1 byte.
            Version = RESOURCE_VERSION;
            // The list must exist before Read, which clears and appends to it rather than
            // replacing it.
            HouseholdDescriptions = new List<ulong>();
        }

        public uint Version
        {
            get { return _version; }
            set
            {
                // Every setter in this class follows this pattern: an equal value returns early
                // with no change flag and no event, and any other value sets IsChanged before
                // raising the notification.
                if (_version == value) return;
                _version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public uint RegionNameKey
        {
            get => _regionNameKey;
            set
            {
                if (_regionNameKey == value) return;
                _regionNameKey = value;
                IsChanged = true;
                // Changing the key changes the computed texts. Listeners to RegionName and to the
                // explicitly implemented DisplayName are told as well as listeners to the key. The
                // explicit member is raised under its full interface-qualified name.
                OnPropertyChanged(nameof(RegionName));
                OnPropertyChanged("SolneNia.Data.IO.Core.IDisplayName.DisplayName");
                OnPropertyChanged(nameof(RegionNameKey));
            }
        }

        /// <summary>
        /// Looked up from the application-wide string table by key on every get; only the key is
        /// stored and serialized, never the text.
        /// </summary>
        public string RegionName=> AppModel.Instance.GlobalStringTable.GetValue(RegionNameKey);

        public uint RegionDescriptionKey
        {
            get => _regionDescriptionKey;
            set
            {
                if (_regionDescriptionKey == value) return;
                _regionDescriptionKey = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RegionDescription));
                OnPropertyChanged(nameof(RegionDescriptionKey));
            }
        }

        /// <summary>
        /// Same lookup as RegionName but with the description key; RegionDescriptionKey's setter
        /// raises a notification for this property too.
        /// </summary>
        public string RegionDescription => AppModel.Instance.GlobalStringTable.GetValue(RegionDescriptionKey);

        public uint SimoleonPrice
        {
            get => _simoleonPrice;
            set
            {
                if (_simoleonPrice == value) return;
                _simoleonPrice = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SimoleonPrice));
            }
        }

        public uint DevCategoryFlags
        {
            get => _devCategoryFlags;
            set
            {
                if (_devCategoryFlags == value) return;
                _devCategoryFlags = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DevCategoryFlags));
            }
        }

        public ulong RegionImageFileNameHash
        {
            get => _regionImageFileNameHash;
            set
            {
                if (_regionImageFileNameHash == value) return;
                _regionImageFileNameHash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RegionImageFileNameHash));
            }
        }

        public ulong AmbienceFileInstanceId
        {
            get => _ambienceFileInstanceId;
            set
            {
                if (_ambienceFileInstanceId == value) return;
                _ambienceFileInstanceId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AmbienceFileInstanceId));
            }
        }

        public float ThumbnailCameraPitch
        {
            get => _thumbnailCameraPitch;
            set
            {
                // Floats are compared with ==, so NaN never equals itself and assigning NaN always
                // flags a change.
                if (_thumbnailCameraPitch == value) return;
                _thumbnailCameraPitch = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ThumbnailCameraPitch));
            }
        }

        public float ThumbnailCameraYaw
        {
            get => _thumbnailCameraYaw;
            set
            {
                if (_thumbnailCameraYaw == value) return;
                _thumbnailCameraYaw = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ThumbnailCameraYaw));
            }
        }

        public float ThumbnailCameraWidth
        {
            get => _thumbnailCameraWidth;
            set
            {
                if (_thumbnailCameraWidth == value) return;
                _thumbnailCameraWidth = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ThumbnailCameraWidth));
            }
        }

        public byte ThumbnailTimeOfDayHour
        {
            get => _thumbnailTimeOfDayHour;
            set
            {
                if (_thumbnailTimeOfDayHour == value) return;
                _thumbnailTimeOfDayHour = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ThumbnailTimeOfDayHour));
            }
        }

        public byte ThumbnailTimeOfDayMinute
        {
            get => _thumbnailTimeOfDayMinute;
            set
            {
                if (_thumbnailTimeOfDayMinute == value) return;
                _thumbnailTimeOfDayMinute = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ThumbnailTimeOfDayMinute));
            }
        }

        public ulong RegionThumbnailFileNameHash
        {
            get => _regionThumbnailFileNameHash;
            set
            {
                if (_regionThumbnailFileNameHash == value) return;
                _regionThumbnailFileNameHash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RegionThumbnailFileNameHash));
            }
        }

        public ulong MapBackgroundFileNameHash
        {
            get => _mapBackgroundFileNameHash;
            set
            {
                if (_mapBackgroundFileNameHash == value) return;
                _mapBackgroundFileNameHash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(MapBackgroundFileNameHash));
            }
        }

        public float LightRotationOffset
        {
            get => _lightRotationOffset;
            set
            {
                if (_lightRotationOffset == value) return;
                _lightRotationOffset = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LightRotationOffset));
            }
        }

        /// <summary>
        /// Kept as a raw byte rather than a bool, so any value from 0 to 255 read from the stream
        /// is preserved and written back unchanged.
        /// </summary>
        public byte IsDestinationWorld
        {
            get => _isDestinationWorld;
            set
            {
                if (_isDestinationWorld == value) return;
                _isDestinationWorld = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IsDestinationWorld));
            }
        }

        public byte IsPlayerFacing
        {
            get => _isPlayerFacing;
            set
            {
                if (_isPlayerFacing == value) return;
                _isPlayerFacing = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IsPlayerFacing));
            }
        }

        public ulong ParallaxLayerImageFileNameHash1
        {
            get => _parallaxLayerImageFileNameHash1;
            set
            {
                if (_parallaxLayerImageFileNameHash1 == value) return;
                _parallaxLayerImageFileNameHash1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ParallaxLayerImageFileNameHash1));
            }
        }

        public ulong ParallaxLayerImageFileNameHash2
        {
            get => _parallaxLayerImageFileNameHash2;
            set
            {
                if (_parallaxLayerImageFileNameHash2 == value) return;
                _parallaxLayerImageFileNameHash2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ParallaxLayerImageFileNameHash2));
            }
        }

        public ulong ParallaxLayerImageFileNameHash3
        {
            get => _parallaxLayerImageFileNameHash3;
            set
            {
                if (_parallaxLayerImageFileNameHash3 == value) return;
                _parallaxLayerImageFileNameHash3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ParallaxLayerImageFileNameHash3));
            }
        }

        public ulong ParallaxLayerImageFileNameHash4
        {
            get => _parallaxLayerImageFileNameHash4;
            set
            {
                if (_parallaxLayerImageFileNameHash4 == value) return;
                _parallaxLayerImageFileNameHash4 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ParallaxLayerImageFileNameHash4));
            }
        }

        public ulong ParallaxLayerImageFileNameHash5
        {
            get => _parallaxLayerImageFileNameHash5;
            set
            {
                if (_parallaxLayerImageFileNameHash5 == value) return;
                _parallaxLayerImageFileNameHash5 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ParallaxLayerImageFileNameHash5));
            }
        }

        public ulong OverlayImageFileNameHash
        {
            get => _overlayImageFileNameHash;
            set
            {
                if (_overlayImageFileNameHash == value) return;
                _overlayImageFileNameHash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(OverlayImageFileNameHash));
            }
        }

        public ulong MapFlashFileNameHash
        {
            get => _mapFlashFileNameHash;
            set
            {
                if (_mapFlashFileNameHash == value) return;
                _mapFlashFileNameHash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(MapFlashFileNameHash));
            }
        }

        public List<ulong> HouseholdDescriptions
        {
            get => _householdDescriptions;
            set
            {
                // Equals compares list references here, so only assigning a different list flags a
                // change; adding to or clearing the current list raises nothing.
                if (Equals(_householdDescriptions, value)) return;
                _householdDescriptions = value;
                IsChanged = true;
                OnPropertyChanged(nameof(HouseholdDescriptions));
            }
        }

        /// <summary>
        /// Reads fields in the exact order Write emits them. Each assignment goes through its
        /// setter, so any field whose value differs sets IsChanged and raises a notification during
        /// loading.
        /// </summary>
        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);

            // Version has to be assigned first, because both the version check and the optional
            // sections below depend on it.
            Version = s.ReadUInt32();

            // Passes 12 to the shared version check, using the version just read, before any other
            // field is parsed.
            this.CheckVersion(12);

            RegionNameKey = s.ReadUInt32();
            RegionDescriptionKey = s.ReadUInt32();
            SimoleonPrice = s.ReadUInt32();
            DevCategoryFlags = s.ReadUInt32();
            RegionImageFileNameHash = s.ReadUInt64();
            AmbienceFileInstanceId = s.ReadUInt64();
            ThumbnailCameraPitch = s.ReadFloat();
            ThumbnailCameraYaw = s.ReadFloat();
            ThumbnailCameraWidth = s.ReadFloat();
            ThumbnailTimeOfDayHour = s.ReadByte();
            ThumbnailTimeOfDayMinute = s.ReadByte();
            RegionThumbnailFileNameHash = s.ReadUInt64();
            MapBackgroundFileNameHash = s.ReadUInt64();
            LightRotationOffset = s.ReadFloat();
            IsDestinationWorld = s.ReadByte();
            IsPlayerFacing = s.ReadByte();
            ParallaxLayerImageFileNameHash1 = s.ReadUInt64();
            ParallaxLayerImageFileNameHash2 = s.ReadUInt64();
            ParallaxLayerImageFileNameHash3 = s.ReadUInt64();
            ParallaxLayerImageFileNameHash4 = s.ReadUInt64();
            ParallaxLayerImageFileNameHash5 = s.ReadUInt64();
            OverlayImageFileNameHash = s.ReadUInt64();

            // Versions 10 and below stop after the overlay hash, leaving MapFlashFileNameHash and
            // the household list with whatever values they held before the call.
            if (Version > 10)
            {
                MapFlashFileNameHash = s.ReadUInt64();

                // The household count is a single byte, so the format holds at most 255 entries;
                // for a count of 2 the loop reads two 64-bit values.
                byte count = s.ReadByte();
                // Cleared in place so entries from an earlier Read or edit do not linger.
                HouseholdDescriptions.Clear();

                for (int i = 0; i < count; i++)
                    HouseholdDescriptions.Add(s.ReadUInt64());
            }

            // From version 12 one byte follows the household list; at version 11 the data ends
            // right after the last household value.
            if (Version >= 12)
                U1 = s.ReadByte();
        }

        /// <summary>
        /// Emits the version and then the fields in Read's order, under the same version
        /// conditions, so data written at one version reads back field for field.
        /// </summary>
        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);

            // Runs the same version check as Read before anything is written.
            this.CheckVersion(12);
            s.Write(Version);
            s.Write(RegionNameKey);
            s.Write(RegionDescriptionKey);
            s.Write(SimoleonPrice);
            s.Write(DevCategoryFlags);
            s.Write(RegionImageFileNameHash);
            s.Write(AmbienceFileInstanceId);
            s.Write(ThumbnailCameraPitch);
            s.Write(ThumbnailCameraYaw);
            s.Write(ThumbnailCameraWidth);
            s.Write(ThumbnailTimeOfDayHour);
            s.Write(ThumbnailTimeOfDayMinute);
            s.Write(RegionThumbnailFileNameHash);
            s.Write(MapBackgroundFileNameHash);
            s.Write(LightRotationOffset);
            s.Write(IsDestinationWorld);
            s.Write(IsPlayerFacing);
            s.Write(ParallaxLayerImageFileNameHash1);
            s.Write(ParallaxLayerImageFileNameHash2);
            s.Write(ParallaxLayerImageFileNameHash3);
            s.Write(ParallaxLayerImageFileNameHash4);
            s.Write(ParallaxLayerImageFileNameHash5);
            s.Write(OverlayImageFileNameHash);

            if (Version > 10)
            {
                s.Write(MapFlashFileNameHash);
                // Count is cast to a byte to match the one-byte count that Read expects.
                s.Write((byte)HouseholdDescriptions.Count);

                foreach (ulong description in HouseholdDescriptions)
                    s.Write(description);
            }

            // Written only from version 12, mirroring Read; a resource left at the default version
            // 11 ends with its household values.
            if (Version >= 12)
                s.Write(U1);
        }

        /// <summary>
        /// The interface's display name is the localized region name, so it follows RegionNameKey.
        /// </summary>
        string IDisplayName.DisplayName => RegionName;

        /// <summary>
        /// Serialized only at version 12 and above, after the household list.
        /// </summary>
        public byte U1
        {
            get => _u1;
            set
            {
                if (_u1 == value) return;
                _u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }
    }
}
