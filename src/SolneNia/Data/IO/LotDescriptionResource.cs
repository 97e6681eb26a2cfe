/*
 * Holds one lot description record as change-tracked properties and converts it to and from a
 * binary stream. Read takes the version first, then a fixed block of ids, price, size and flag
 * bytes, then blocks that exist only from certain versions on. Write emits the same fields in the
 * same order and picks the blocks from the current Version. Every setter follows one pattern, so
 * loading and editing both raise change notifications and mark the resource changed. DisplayName
 * resolves the building name key through the application's global string table.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Shared;

namespace SolneNia.Data.IO {
    /// <summary>
    /// Satisfies IDisplayName through DisplayName and IVersionResource through Version; IsChanged
    /// and OnPropertyChanged, used by every setter, come from the base class.
    /// </summary>
    public class LotDescriptionResource : PackedResource, IDisplayName, IVersionResource {
        /// <summary>
        /// Resource type id; the parameterless constructor builds its key from this value.
        /// </summary>
        public static uint Type = 0x01942E2C;

        /// <summary>
        /// Format version; it alone decides which optional blocks Read consumes and Write emits.
        /// </summary>
        uint version;
        /// <summary>
        /// Instance ids are 64-bit, while lotId and simoleonPrice are 32-bit unsigned, so a price
        /// can never be negative.
        /// </summary>
        ulong worldDescriptionInstanceId;
        uint lotId;
        uint simoleonPrice;
        /// <summary>
        /// Each size dimension is a single byte, so it ranges from 0 to 255.
        /// </summary>
        byte lotSizeX;
        byte lotSizeY;
        /// <summary>
        /// Flags are held as raw bytes rather than bool, so any value from 0 to 255 read from a
        /// stream is kept and written back unchanged.
        /// </summary>
        byte isEditable;
        ulong ambienceFileInstanceId;
        byte enabledForAutoTest;
        byte hasOverrideAmbience;
        ulong audioEffectFileInstanceId;
        byte disableBuildBuy;
        byte hideFromLotPicker;
        /// <summary>
        /// Lookup key for DisplayName; on a fresh instance it stays 0 unless a stream of version 7
        /// or later supplies it.
        /// </summary>
        uint buildingNameKey;
        /// <summary>
        /// Camera position and target coordinates, stored only in streams of version 7 or later.
        /// </summary>
        float cameraPosX;
        float cameraPosY;
        float cameraPosZ;
        float cameraTargetX;
        float cameraTargetY;
        float cameraTargetZ;
        /// <summary>
        /// The venue id comes only from streams of version 7 or later, the household template id
        /// only from version 12 or later.
        /// </summary>
        ulong lotRequirementsVenue;
        ulong householdTemplateId;
        /// <summary>
        /// Held only for version 10 and up (unknown) and version 11 and up (unknown2), so those
        /// bytes survive a read and write round trip.
        /// </summary>
        byte unknown;
        uint unknown2;

        /// <summary>
        /// Builds a key from Type and delegates, so this constructor also starts the resource at
        /// version 12.
        /// </summary>
        public LotDescriptionResource() : this(new ResourceKey(Type)) {}

        /// <summary>
        /// Sets Version to 12, the highest version with its own block in Read, so a new resource
        /// writes every block; because the field starts at 0, this also sets IsChanged.
        /// </summary>
        public LotDescriptionResource(IResourceKey key) : base(key) {
            this.Version = 0xC;
        }

        public uint Version {
            get { return version; }
            // Every setter in this class follows this pattern: an equal value returns early with
            // no notification and no change mark; otherwise it stores the value, sets IsChanged
            // and raises OnPropertyChanged with its own name.
            set {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }
        public ulong WorldDescriptionInstanceId {
            get { return worldDescriptionInstanceId; }
            set {
                if (worldDescriptionInstanceId == value) return;
                worldDescriptionInstanceId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(WorldDescriptionInstanceId));
            }
        }
        public uint LotId {
            get { return lotId; }
            set {
                if (lotId == value) return;
                lotId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LotId));
            }
        }
        public uint SimoleonPrice {
            get { return simoleonPrice; }
            set {
                if (simoleonPrice == value) return;
                simoleonPrice = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SimoleonPrice));
            }
        }
        public byte LotSizeX {
            get { return lotSizeX; }
            set {
                if (lotSizeX == value) return;
                lotSizeX = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LotSizeX));
            }
        }
        public byte LotSizeY {
            get { return lotSizeY; }
            set {
                if (lotSizeY == value) return;
                lotSizeY = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LotSizeY));
            }
        }
        public byte IsEditable {
            get { return isEditable; }
            set {
                if (isEditable == value) return;
                isEditable = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IsEditable));
            }
        }
        public ulong AmbienceFileInstanceId {
            get { return ambienceFileInstanceId; }
            set {
                if (ambienceFileInstanceId == value) return;
                ambienceFileInstanceId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AmbienceFileInstanceId));
            }
        }
        public byte EnabledForAutoTest {
            get { return enabledForAutoTest; }
            set {
                if (enabledForAutoTest == value) return;
                enabledForAutoTest = value;
                IsChanged = true;
                OnPropertyChanged(nameof(EnabledForAutoTest));
            }
        }
        public byte HasOverrideAmbience {
            get { return hasOverrideAmbience; }
            set {
                if (hasOverrideAmbience == value) return;
                hasOverrideAmbience = value;
                IsChanged = true;
                OnPropertyChanged(nameof(HasOverrideAmbience));
            }
        }
        public ulong AudioEffectFileInstanceId {
            get { return audioEffectFileInstanceId; }
            set {
                if (audioEffectFileInstanceId == value) return;
                audioEffectFileInstanceId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AudioEffectFileInstanceId));
            }
        }
        public byte DisableBuildBuy {
            get { return disableBuildBuy; }
            set {
                if (disableBuildBuy == value) return;
                disableBuildBuy = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DisableBuildBuy));
            }
        }
        public byte HideFromLotPicker {
            get { return hideFromLotPicker; }
            set {
                if (hideFromLotPicker == value) return;
                hideFromLotPicker = value;
                IsChanged = true;
                OnPropertyChanged(nameof(HideFromLotPicker));
            }
        }
        public uint BuildingNameKey {
            get { return buildingNameKey; }
            // Also raises DisplayName, because that property is computed from this key and has no
            // field of its own to notify for.
            set {
                if (buildingNameKey == value) return;
                buildingNameKey = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(BuildingNameKey));
            }
        }
        public float CameraPosX {
            get { return cameraPosX; }
            set {
                // Floats are compared with ==, so NaN never equals itself and assigning NaN always
                // marks the resource changed, while 0.0 and -0.0 count as equal.
                if (cameraPosX == value) return;
                cameraPosX = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CameraPosX));
            }
        }
        public float CameraPosY {
            get { return cameraPosY; }
            set {
                if (cameraPosY == value) return;
                cameraPosY = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CameraPosY));
            }
        }
        public float CameraPosZ {
            get { return cameraPosZ; }
            set {
                if (cameraPosZ == value) return;
                cameraPosZ = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CameraPosZ));
            }
        }
        public float CameraTargetX {
            get { return cameraTargetX; }
            set {
                if (cameraTargetX == value) return;
                cameraTargetX = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CameraTargetX));
            }
        }
        public float CameraTargetY {
            get { return cameraTargetY; }
            set {
                if (cameraTargetY == value) return;
                cameraTargetY = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CameraTargetY));
            }
        }
        public float CameraTargetZ {
            get { return cameraTargetZ; }
            set {
                if (cameraTargetZ == value) return;
                cameraTargetZ = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CameraTargetZ));
            }
        }
        public ulong LotRequirementsVenue {
            get { return lotRequirementsVenue; }
            set {
                if (lotRequirementsVenue == value) return;
                lotRequirementsVenue = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LotRequirementsVenue));
            }
        }
        public ulong HouseholdTemplateId {
            get { return householdTemplateId; }
            set {
                if (householdTemplateId == value) return;
                householdTemplateId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(HouseholdTemplateId));
            }
        }

        /// <summary>
        /// Fills properties through their setters in stream order, so any field whose value differs
        /// from the current one raises a notification and sets IsChanged. Fields in blocks skipped
        /// for older versions keep the values they held before.
        /// </summary>
        public override void Read(Stream stream) {
            var br = new BinaryStreamWrapper(stream);
            Version = br.ReadUInt32();
            // Called after Version is set from the stream and before any other field is read, so
            // whatever it does with this resource sees the stored version.
            this.CheckVersion(12, 0);
            WorldDescriptionInstanceId = br.ReadUInt64();
            LotId = br.ReadUInt32();
            SimoleonPrice = br.ReadUInt32();
            LotSizeX = br.ReadByte();
            LotSizeY = br.ReadByte();
            IsEditable = br.ReadByte();
            AmbienceFileInstanceId = br.ReadUInt64();
            EnabledForAutoTest = br.ReadByte();
            HasOverrideAmbience = br.ReadByte();
            AudioEffectFileInstanceId = br.ReadUInt64();
            DisableBuildBuy = br.ReadByte();
            HideFromLotPicker = br.ReadByte();
            // From version 7 on, this block holds the building name key, six camera floats and the
            // venue id, 36 bytes at natural widths. Total sizes at those widths: version 6 or
            // lower gives 43 bytes, 7 to 9 give 79, 10 gives 80, 11 gives 84 and 12 gives 92.
            if (Version > 6) {
                BuildingNameKey = br.ReadUInt32();
                CameraPosX = br.ReadFloat();
                CameraPosY = br.ReadFloat();
                CameraPosZ = br.ReadFloat();
                CameraTargetX = br.ReadFloat();
                CameraTargetY = br.ReadFloat();
                CameraTargetZ = br.ReadFloat();
                LotRequirementsVenue = br.ReadUInt64();
            }
            // The thresholds are cumulative: version 11 reads this byte and the next uint, and
            // version 12 also reads the household template id.
            if (Version >= 0xA) {
                Unknown = br.ReadByte();
            }
            if (Version >= 0xB) {
                Unknown2 = br.ReadUInt32();
            }
            if (Version >= 0xC) {
                HouseholdTemplateId = br.ReadUInt64();
            }
        }

        /// <summary>
        /// Must mirror Read field for field and test for test; reordering a line or changing a
        /// width here produces bytes that Read parses into the wrong fields. Lowering Version
        /// before writing drops the later blocks from the output.
        /// </summary>
        public override void Write(Stream stream) {
            var br = new BinaryStreamWrapper(stream);
            br.Write(Version);
            br.Write(WorldDescriptionInstanceId);
            br.Write(LotId);
            br.Write(SimoleonPrice);
            br.Write(LotSizeX);
            br.Write(LotSizeY);
            br.Write(IsEditable);
            br.Write(AmbienceFileInstanceId);
            br.Write(EnabledForAutoTest);
            br.Write(HasOverrideAmbience);
            br.Write(AudioEffectFileInstanceId);
            br.Write(DisableBuildBuy);
            br.Write(HideFromLotPicker);
            // Uses the same thresholds as Read (greater than 6, then 10, 11 and 12), so writing a
            // freshly read resource reproduces its input layout.
            if (Version > 6) {
                br.Write(BuildingNameKey);
                br.Write(CameraPosX);
                br.Write(CameraPosY);
                br.Write(CameraPosZ);
                br.Write(CameraTargetX);
                br.Write(CameraTargetY);
                br.Write(CameraTargetZ);
                br.Write(LotRequirementsVenue);
            }

            if (Version >= 0xA) {
                br.Write(Unknown);
            }

            if (Version >= 0xB) {
                br.Write(Unknown2);
            }

            if (Version >= 0xC) {
                br.Write(HouseholdTemplateId);
            }
        }

        /// <summary>
        /// Evaluated on every access, so it follows the current string table and needs
        /// AppModel.Instance to be set up first.
        /// </summary>
        public string DisplayName => AppModel.Instance.GlobalStringTable.GetValue(BuildingNameKey);

        /// <summary>
        /// Unknown and Unknown2 use the same setter pattern, so a differing value loaded by Read
        /// marks the resource changed.
        /// </summary>
        public byte Unknown {
            get => unknown;
            set {
                if (unknown == value) return;
                unknown = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Unknown));
            }
        }

        public uint Unknown2 {
            get => unknown2;
            set {
                if (unknown2 == value) return;
                unknown2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Unknown2));
            }
        }
    }
}
