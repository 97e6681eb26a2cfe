/*
 * Holds a binary record describing a lot and its household, with an editable, change-notifying
 * property for each field, and converts it to and from a stream. Read takes the version first and
 * uses it to decide which optional blocks follow. Write uses the current Version the same way, so
 * both methods must keep the same field order and the same version thresholds. Every setter skips
 * equal values and otherwise sets IsChanged and raises a property-change notification, so loading
 * through Read marks the resource changed whenever a read value differs from the current one.
 * DisplayName is derived from the two name hashes, and their setters also announce DisplayName.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Shared;
using AgeGenderFlags = SolneNia.Data.IO.CAS.AgeGenderFlags;

namespace SolneNia.Data.IO
{
	public class HouseholdDescriptionResource : PackedResource, IVersionResource, IDisplayName
    {
        /// <summary>
        /// Resource type identifier; the parameterless constructor builds its key from it.
        /// </summary>
        public static uint Type = 0x729F6C4F;

        /// <summary>
        /// Looks up the lot name and the household name in the global string table and joins the
        /// non-blank ones with a colon. With both present the result is "lot:household"; if the lot
        /// name looks up as null or whitespace, only the household name is returned, and with
        /// neither the result is an empty string.
        /// </summary>
        public string DisplayName => string.Join(":", new[] { AppModel.Instance.GlobalStringTable.GetValue(LotNameHash), AppModel.Instance.GlobalStringTable.GetValue(HouseholdNameHash) }.Where(x => !string.IsNullOrWhiteSpace(x)));

        /// <summary>
        /// Starts at 0x12, which is 18, so a freshly created resource passes every version gate in
        /// Write and writes every optional block.
        /// </summary>
        private uint version = 0x12;
        private uint lotNameHash;
        private uint lotDescriptionHash;
        /// <summary>
        /// Default of 64 hex digits, twice the 32 passed to ReadHex in Read; Write hands this
        /// string to WriteHex as it stands.
        /// </summary>
        private string blanks = "0000000000000000000000000000000000000000000000000000000000000000";
        private byte bedroomCount;
        private byte bathroomCount;
        private uint activePlex;
        private int rentCost;
        private int deposit;
        private uint universityNumberOfBeds;
        /// <summary>
        /// Starts from 0x3000; Read updates the Value of this same object instead of replacing it.
        /// </summary>
        private AgeGenderFlags gender = new(0x3000);
        private ulong universityTuningId;
        private ulong organizatonId;
        private uint u1;
        private uint u2;
        private ulong lotTemplateId;
        private ulong style;
        private ulong lotDescription;
        private uint householdNameHash;
        private uint householdDescriptionHash;
        private ulong householdTemplate;
        private ulong venueTuningId;
        private byte b1;
        private float f1;

        /// <summary>
        /// The rental fields below are serialized only when Version is 18 or higher.
        /// </summary>
        private ushort rentalLeaseLength;
        private ulong rentalUnknown;
        private byte rentalUnitNumber;
        private uint rentalActivePlex;
        private int rentalUnitSize;

        public HouseholdDescriptionResource(IResourceKey key)
            : base(key)
        {
        }

        /// <summary>
        /// Creates an empty resource keyed by Type, carrying the field defaults above.
        /// </summary>
        public HouseholdDescriptionResource()
            : this(new ResourceKey(Type))
        {
        }

        /// <summary>
        /// Changing Version also changes which optional blocks Write emits.
        /// </summary>
        public uint Version
        {
            get => version;
            set
            {
                // Equal values return early, so no change flag or notification is raised; the
                // other setters follow the same pattern.
                if (version == value)
                {
                    return;
                }

                version = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint LotNameHash
        {
            get => lotNameHash;
            set
            {
                if (lotNameHash == value)
                {
                    return;
                }

                lotNameHash = value;
                IsChanged = true;
                // DisplayName is computed from this hash, so bindings to it are told to refresh
                // before the property's own notification.
                OnPropertyChanged("DisplayName");
                OnPropertyChanged();
            }
        }

        public uint LotDescriptionHash
        {
            get => lotDescriptionHash;
            set
            {
                if (lotDescriptionHash == value)
                {
                    return;
                }

                lotDescriptionHash = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public string Blanks
        {
            get => blanks;
            set
            {
                // Ordinal comparison, so strings that differ only in letter case, such as "ab" and
                // "AB", count as a change.
                if (string.Equals(blanks, value, StringComparison.Ordinal))
                {
                    return;
                }

                blanks = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public byte BedroomCount
        {
            get => bedroomCount;
            set
            {
                if (bedroomCount == value)
                {
                    return;
                }

                bedroomCount = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public byte BathroomCount
        {
            get => bathroomCount;
            set
            {
                if (bathroomCount == value)
                {
                    return;
                }

                bathroomCount = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint ActivePlex
        {
            get => activePlex;
            set
            {
                if (activePlex == value)
                {
                    return;
                }

                activePlex = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public int RentCost
        {
            get => rentCost;
            set
            {
                if (rentCost == value)
                {
                    return;
                }

                rentCost = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public int Deposit
        {
            get => deposit;
            set
            {
                if (deposit == value)
                {
                    return;
                }

                deposit = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint UniversityNumberOfBeds
        {
            get => universityNumberOfBeds;
            set
            {
                if (universityNumberOfBeds == value)
                {
                    return;
                }

                universityNumberOfBeds = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public AgeGenderFlags Gender
        {
            get => gender;
            set
            {
                // Equals uses the type's own equality, or reference identity if it defines none;
                // the Value update in Read never passes through this setter.
                if (Equals(gender, value))
                {
                    return;
                }

                gender = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ulong UniversityTuningId
        {
            get => universityTuningId;
            set
            {
                if (universityTuningId == value)
                {
                    return;
                }

                universityTuningId = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ulong OrganizatonId
        {
            get => organizatonId;
            set
            {
                if (organizatonId == value)
                {
                    return;
                }

                organizatonId = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// U1 and U2 are written in every version, between the optional plex block and the lot
        /// template id.
        /// </summary>
        public uint U1
        {
            get => u1;
            set
            {
                if (u1 == value)
                {
                    return;
                }

                u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => u2;
            set
            {
                if (u2 == value)
                {
                    return;
                }

                u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ulong LotTemplateId
        {
            get => lotTemplateId;
            set
            {
                if (lotTemplateId == value)
                {
                    return;
                }

                lotTemplateId = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ulong Style
        {
            get => style;
            set
            {
                if (style == value)
                {
                    return;
                }

                style = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ulong LotDescription
        {
            get => lotDescription;
            set
            {
                if (lotDescription == value)
                {
                    return;
                }

                lotDescription = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint HouseholdNameHash
        {
            get => householdNameHash;
            set
            {
                if (householdNameHash == value)
                {
                    return;
                }

                householdNameHash = value;
                IsChanged = true;
                // DisplayName also includes the household name, so it is refreshed here as well.
                OnPropertyChanged("DisplayName");
                OnPropertyChanged();
            }
        }

        public uint HouseholdDescriptionHash
        {
            get => householdDescriptionHash;
            set
            {
                if (householdDescriptionHash == value)
                {
                    return;
                }

                householdDescriptionHash = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ulong HouseholdTemplate
        {
            get => householdTemplate;
            set
            {
                if (householdTemplate == value)
                {
                    return;
                }

                householdTemplate = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ulong VenueTuningId
        {
            get => venueTuningId;
            set
            {
                if (venueTuningId == value)
                {
                    return;
                }

                venueTuningId = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public byte B1
        {
            get => b1;
            set
            {
                if (b1 == value)
                {
                    return;
                }

                b1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public float F1
        {
            get => f1;
            set
            {
                // Float equality: NaN never equals itself, so assigning NaN always marks a change
                // and notifies.
                if (f1 == value)
                {
                    return;
                }

                f1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ushort RentalLeaseLength
        {
            get => rentalLeaseLength;
            set
            {
                if (rentalLeaseLength == value)
                {
                    return;
                }

                rentalLeaseLength = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ulong RentalUnknown
        {
            get => rentalUnknown;
            set
            {
                if (rentalUnknown == value)
                {
                    return;
                }

                rentalUnknown = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public byte RentalUnitNumber
        {
            get => rentalUnitNumber;
            set
            {
                if (rentalUnitNumber == value)
                {
                    return;
                }

                rentalUnitNumber = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint RentalActivePlex
        {
            get => rentalActivePlex;
            set
            {
                if (rentalActivePlex == value)
                {
                    return;
                }

                rentalActivePlex = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public int RentalUnitSize
        {
            get => rentalUnitSize;
            set
            {
                if (rentalUnitSize == value)
                {
                    return;
                }

                rentalUnitSize = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public override void Read(Stream stream)
        {
            // Fields are assigned through the setters, so each value that differs from the current
            // one sets IsChanged and fires notifications.
            var reader = new BinaryStreamWrapper(stream);

            // Version is read first because every later branch depends on it.
            Version = reader.ReadUInt32();

            // Called once Version holds the value just read; 18 is the newest layout handled by
            // the branches below.
            this.CheckVersion(18);

            LotNameHash = reader.ReadUInt32();
            LotDescriptionHash = reader.ReadUInt32();
            Blanks = reader.ReadHex(32);
            BedroomCount = reader.ReadByte();
            BathroomCount = reader.ReadByte();
            // Versions 8 and up carry plex, rent and deposit, and 11 and up add the university
            // block. For example, version 10 reads the three values and then goes straight to U1.
            if (Version > 7)
            {
                ActivePlex = reader.ReadUInt32();
                RentCost = reader.ReadInt32();
                Deposit = reader.ReadInt32();
                if (Version >= 11)
                {
                    UniversityNumberOfBeds = reader.ReadUInt32();
                    // Sets the flag value on the existing Gender object rather than going through
                    // the Gender setter, so this line raises no IsChanged or Gender notification
                    // of its own.
                    Gender.Value = reader.ReadUInt32();
                    UniversityTuningId = reader.ReadUInt64();
                    OrganizatonId = reader.ReadUInt64();
                }
            }

            U1 = reader.ReadUInt32();
            U2 = reader.ReadUInt32();
            LotTemplateId = reader.ReadUInt64();
            Style = reader.ReadUInt64();
            LotDescription = reader.ReadUInt64();
            HouseholdNameHash = reader.ReadUInt32();
            HouseholdDescriptionHash = reader.ReadUInt32();
            HouseholdTemplate = reader.ReadUInt64();
            // The comparison is strict: version 11 has the university block but not this one.
            // Versions 12 to 17 read venue, B1 and F1 and stop, and 18 and up add the rental
            // block.
            if (Version > 11)
            {
                VenueTuningId = reader.ReadUInt64();
                B1 = reader.ReadByte();
                F1 = reader.ReadFloat();
                if (Version >= 18)
                {
                    // In the stream RentalUnitNumber comes before RentalUnknown, which is not
                    // their declaration order; Write keeps the stream order.
                    RentalLeaseLength = reader.ReadUInt16();
                    RentalUnitNumber = reader.ReadByte();
                    RentalUnknown = reader.ReadUInt64();
                    RentalActivePlex = reader.ReadUInt32();
                    RentalUnitSize = reader.ReadInt32();
                }
            }
        }

        /// <inheritdoc />
        public override void Write(Stream stream)
        {
            // Mirrors Read field for field with the same version gates, driven by the current
            // Version. Setting Version lower before writing drops the later blocks; for example,
            // Version 11 omits venue, B1, F1 and the rental fields.
            var writer = new BinaryStreamWrapper(stream);

            writer.Write(Version);
            writer.Write(LotNameHash);
            writer.Write(LotDescriptionHash);
            // Blanks goes out through WriteHex, the counterpart of ReadHex(32) in Read.
            writer.WriteHex(Blanks);
            writer.Write(BedroomCount);
            writer.Write(BathroomCount);
            if (Version > 7)
            {
                writer.Write(ActivePlex);
                writer.Write(RentCost);
                writer.Write(Deposit);
                if (Version >= 11)
                {
                    writer.Write(UniversityNumberOfBeds);
                    // Only the numeric flag value is written, as a uint, matching the ReadUInt32
                    // in Read.
                    writer.Write(Gender.Value);
                    writer.Write(UniversityTuningId);
                    writer.Write(OrganizatonId);
                }
            }

            writer.Write(U1);
            writer.Write(U2);
            writer.Write(LotTemplateId);
            writer.Write(Style);
            writer.Write(LotDescription);
            writer.Write(HouseholdNameHash);
            writer.Write(HouseholdDescriptionHash);
            writer.Write(HouseholdTemplate);
            if (Version > 11)
            {
                writer.Write(VenueTuningId);
                writer.Write(B1);
                writer.Write(F1);
                if (Version >= 18)
                {
                    writer.Write(RentalLeaseLength);
                    writer.Write(RentalUnitNumber);
                    writer.Write(RentalUnknown);
                    writer.Write(RentalActivePlex);
                    writer.Write(RentalUnitSize);
                }
            }
        }
    }
}
