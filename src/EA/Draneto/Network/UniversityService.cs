/*
 * Defines four protobuf-net messages: one for university housing settings and three for venue lot,
 * world, zone and owner updates. Each is also a view model whose setters skip equal values and
 * otherwise set IsChanged and call OnPropertyChanged. Every scalar field has a nullable backing
 * value where null means unassigned, and its getter falls back to zero. Its ShouldSerialize method
 * reports whether a value was stored, so protobuf-net can leave unassigned fields off the wire,
 * and its Reset method puts the field back to null. Fields read from the wire whose tags a class
 * does not declare are held in that class's extension object.
 */
using ProtoBuf;
using SolneNia.ViewModels;

#pragma warning disable CS1591

// ReSharper disable InconsistentNaming
// ReSharper disable UnusedMember.Global
// ReSharper disable ConvertConstructorToMemberInitializers
namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UniversityHousingConfiguration : ViewModelBase, IExtensible
    {
        private ulong? __pbn__university_id;
        [ProtoMember(1)]
        public ulong university_id
        {
            get => __pbn__university_id ?? default(ulong);
            set
            {
                // The comparison goes through the getter. While the field is null, assigning 0
                // matches the fallback and returns here, so the field stays null and is not
                // serialized. After university_id = 7, assigning 0 does store 0,
                // ShouldSerializeuniversity_id then returns true, and the 0 is written.
                if (university_id == value) return;
                __pbn__university_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The default of a nullable field is null, so this is true for any stored value, 0
        /// included. It is false only when the field was never assigned or after Reset.
        /// </summary>
        public bool ShouldSerializeuniversity_id() => __pbn__university_id != default;

        /// <summary>
        /// Only puts the field back to null. IsChanged stays as it was and OnPropertyChanged is not
        /// called, although the getter now returns 0.
        /// </summary>
        public void Resetuniversity_id()
        {
            __pbn__university_id = default;
        }

        private uint? __pbn__gender;
        [ProtoMember(2)]
        public uint gender
        {
            get => __pbn__gender ?? default(uint);
            set
            {
                if (gender == value) return;
                __pbn__gender = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializegender() => __pbn__gender != default;

        public void Resetgender()
        {
            __pbn__gender = default;
        }

        private ulong? __pbn__organization_id;
        [ProtoMember(3)]
        public ulong organization_id
        {
            get => __pbn__organization_id ?? default(ulong);
            set
            {
                if (organization_id == value) return;
                __pbn__organization_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializeorganization_id() => __pbn__organization_id != default;

        public void Resetorganization_id()
        {
            __pbn__organization_id = default;
        }

        private uint? __pbn__roommate_bed_count;
        [ProtoMember(4)]
        public uint roommate_bed_count
        {
            get => __pbn__roommate_bed_count ?? default(uint);
            set
            {
                if (roommate_bed_count == value) return;
                __pbn__roommate_bed_count = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializeroommate_bed_count() => __pbn__roommate_bed_count != default;

        public void Resetroommate_bed_count()
        {
            __pbn__roommate_bed_count = default;
        }

        private ulong? __pbn__club_id;
        /// <summary>
        /// This is tag 6, not 5: tags 1 to 4 and 6 are the only ones this class declares. The
        /// numbers fix the wire format, so changing them breaks reading of already encoded
        /// messages.
        /// </summary>
        [ProtoMember(6)]
        public ulong club_id
        {
            get => __pbn__club_id ?? default(ulong);
            set
            {
                if (club_id == value) return;
                __pbn__club_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializeclub_id() => __pbn__club_id != default;

        public void Resetclub_id()
        {
            __pbn__club_id = default;
        }

        /// <summary>
        /// Holds fields whose tags this class does not declare, such as a tag 5 in incoming data,
        /// so they survive a read and a re-write.
        /// </summary>
        private IExtension __pbn__extensionData;

        /// <summary>
        /// With createIfMissing false this can return null when no unknown fields were read. With
        /// true it creates the holder on first use.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoContract]
    public class VenueUpdateRequest : ViewModelBase, IExtensible
    {
        private ulong? __pbn__venue_key;
        /// <summary>
        /// FixedSize writes the key as a fixed 64-bit value, always 8 bytes, instead of a varint. A
        /// reader must use the same encoding for tag 1.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong venue_key
        {
            get => __pbn__venue_key ?? 0;
            set
            {
                if (venue_key == value) return;
                __pbn__venue_key = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializevenue_key() => __pbn__venue_key != default;

        public void Resetvenue_key()
        {
            __pbn__venue_key = default;
        }

        /// <summary>
        /// lot_id is tag 2 here but tag 1 in VenueOwnerUpdateCompleted. Tags are per message, so
        /// the two layouts must not be mixed when reading raw data.
        /// </summary>
        private uint? __pbn__lot_id;
        [ProtoMember(2)]
        public uint lot_id
        {
            get => __pbn__lot_id ?? default(uint);
            set
            {
                if (lot_id == value) return;
                __pbn__lot_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializelot_id() => __pbn__lot_id != default;

        public void Resetlot_id()
        {
            __pbn__lot_id = default;
        }

        private uint? __pbn__world_id;
        [ProtoMember(3)]
        public uint world_id
        {
            get => __pbn__world_id ?? default(uint);
            set
            {
                if (world_id == value) return;
                __pbn__world_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializeworld_id() => __pbn__world_id != default;

        public void Resetworld_id()
        {
            __pbn__world_id = default;
        }

        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Follows the same nullable-field pattern. lot_id and previous_owner_id each stay null, and
    /// off the wire, until a non-zero value is first assigned.
    /// </summary>
    [ProtoContract]
    public class VenueOwnerUpdateCompleted : ViewModelBase, IExtensible
    {
        private uint? __pbn__lot_id;
        [ProtoMember(1)]
        public uint lot_id
        {
            get => __pbn__lot_id ?? default(uint);
            set
            {
                if (lot_id == value) return;
                __pbn__lot_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializelot_id() => __pbn__lot_id != default;

        public void Resetlot_id()
        {
            __pbn__lot_id = default;
        }

        private ulong? __pbn__previous_owner_id;
        [ProtoMember(2)]
        public ulong previous_owner_id
        {
            get => __pbn__previous_owner_id ?? default(ulong);
            set
            {
                if (previous_owner_id == value) return;
                __pbn__previous_owner_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializeprevious_owner_id() => __pbn__previous_owner_id != default;

        public void Resetprevious_owner_id()
        {
            __pbn__previous_owner_id = default;
        }

        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Carries a zone_id and a new_owner_id, both varint-encoded ulongs, unlike the fixed-size
    /// venue_key. An unassigned new_owner_id reads as 0, the same as one explicitly set to 0, so
    /// only ShouldSerializenew_owner_id tells them apart.
    /// </summary>
    [ProtoContract]
    public class VenueUpdateOwnerRequest : ViewModelBase, IExtensible
    {
        private ulong? __pbn__zone_id;
        [ProtoMember(1)]
        public ulong zone_id
        {
            get => __pbn__zone_id ?? default(ulong);
            set
            {
                if (zone_id == value) return;
                __pbn__zone_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializezone_id() => __pbn__zone_id != default;

        public void Resetzone_id()
        {
            __pbn__zone_id = default;
        }

        private ulong? __pbn__new_owner_id;
        [ProtoMember(2)]
        public ulong new_owner_id
        {
            get => __pbn__new_owner_id ?? default(ulong);
            set
            {
                if (new_owner_id == value) return;
                __pbn__new_owner_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializenew_owner_id() => __pbn__new_owner_id != default;

        public void Resetnew_owner_id()
        {
            __pbn__new_owner_id = default;
        }

        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
