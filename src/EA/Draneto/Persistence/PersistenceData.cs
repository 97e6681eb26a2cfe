/*
 * Defines protocol-buffer messages, mapped with protobuf-net, for lot ownership, sub-venues,
 * travel groups, cleanup records and street eco data; each message is also a bindable view model.
 * Every property setter follows one pattern: it returns early when the value is unchanged,
 * otherwise it stores the value, sets IsChanged and calls OnPropertyChanged with the wire name.
 * Optional scalars are kept in nullable backing fields, so "never set" differs from "set to the
 * default". The ShouldSerializeX/ResetX pairs tell protobuf-net whether to emit or clear such a
 * field. Messages nest: LotTraitUpdateInfo holds a LotOwnerInfo, which holds HouseholdAccountPair
 * and SubVenueInfo lists, and TravelGroupList holds TravelGroupData items.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    /// <summary>
    /// One owner entry of a lot, stored in LotOwnerInfo.lot_owner; the first three fields are
    /// required and the last two are optional.
    /// </summary>
    [ProtoContract]
    public class HouseholdAccountPair : ViewModelBase, IExtensible
    {
        private ulong nucleusId;
        private string personaName;
        private ulong householdId;
        private string householdName;
        /// <summary>
        /// Nullable so that an explicit false can be told apart from a value that never arrived;
        /// ShouldSerializeis_npc depends on this.
        /// </summary>
        private bool? isNpc;
        /// <summary>
        /// Holds fields found in the stream that this contract does not declare, so they survive a
        /// read-and-write round trip.
        /// </summary>
        private IExtension extensionData;

        /// <summary>
        /// FixedSize writes the id as a fixed 8-byte value instead of a varint; changing the format
        /// breaks reading data already written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong nucleus_id
        {
            get { return nucleusId; }
            set
            {
                // The equality check stops redundant change notifications and keeps IsChanged
                // false when a caller assigns the current value.
                if (nucleusId == value)
                    return;

                nucleusId = value;
                IsChanged = true;
                OnPropertyChanged("nucleus_id");
            }
        }

        /// <summary>
        /// Required, so it is written even when empty; a null here is kept as null, because this
        /// property has no fallback to "".
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string persona_name
        {
            get { return personaName; }
            set
            {
                // Ordinal comparison is a byte-wise match, so values that differ only in case or
                // culture still count as a change.
                if (string.Equals(personaName, value, System.StringComparison.Ordinal))
                    return;

                personaName = value;
                IsChanged = true;
                OnPropertyChanged("persona_name");
            }
        }

        /// <summary>
        /// Unlike household_id in GameplayDestinationCleanUpData, this one has no FixedSize and is
        /// encoded as a varint.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public ulong household_id
        {
            get { return householdId; }
            set
            {
                if (householdId == value)
                    return;

                householdId = value;
                IsChanged = true;
                OnPropertyChanged("household_id");
            }
        }

        /// <summary>
        /// Reads as "" when unset, but the setter compares against the raw field: assigning "" to
        /// an unset name stores "", raises a change and makes ShouldSerializehousehold_name true.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name = @"household_name")]
        public string household_name
        {
            get => householdName ?? "";
            set
            {
                if (string.Equals(householdName, value, System.StringComparison.Ordinal))
                    return;

                householdName = value;
                IsChanged = true;
                OnPropertyChanged("household_name");
            }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether to write field 4; only a non-null backing
        /// value is emitted.
        /// </summary>
        public bool ShouldSerializehousehold_name() => this.householdName != null;
        /// <summary>
        /// Clears presence without raising PropertyChanged or touching IsChanged, unlike assigning
        /// null through the setter.
        /// </summary>
        public void Resethousehold_name() => this.householdName = null;

        /// <summary>
        /// Reads false when absent.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"is_npc")]
        public bool is_npc
        {
            get => this.isNpc.GetValueOrDefault();
            set
            {
                // Compares through the getter, so assigning false while unset is a no-op: isNpc
                // stays null and the field is still not serialized.
                if (is_npc == value)
                    return;

                this.isNpc = value;
                IsChanged = true;
                OnPropertyChanged("is_npc");
            }
        }
        /// <summary>
        /// True only after a value other than the current effective one was assigned, or a value
        /// was read from the stream.
        /// </summary>
        public bool ShouldSerializeis_npc() => this.isNpc.HasValue;
        public void Resetis_npc() => this.isNpc = new bool?();

        /// <summary>
        /// Explicit IExtensible implementation; protobuf-net calls it to fetch or lazily create the
        /// unknown-field store.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.extensionData, createIfMissing);
    }

    /// <summary>
    /// Pairs a lot's trait ids with its owner description; both fields are optional and have no
    /// ShouldSerialize methods, so a null value is simply not written.
    /// </summary>
    [ProtoContract]
    public class LotTraitUpdateInfo : ViewModelBase, IExtensible
    {
        IExtension extensionData;
        private ulong[] lotTraits;
        private LotOwnerInfo lotOwnerInfo;

        /// <summary>
        /// Each trait id is written as a fixed 8-byte value.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"lot_traits", DataFormat = DataFormat.FixedSize)]
        public ulong[] lot_traits
        {
            get => this.lotTraits;
            set
            {
                // Arrays are compared by reference: a new array with the same contents counts as a
                // change, and editing elements in place raises no notification.
                if (lot_traits == value)
                    return;

                this.lotTraits = value;
                IsChanged = true;
                OnPropertyChanged("lot_traits");
            }
        }

        /// <summary>
        /// Nested message; a null reference leaves the field out of the stream.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"lot_owner_info")]
        public LotOwnerInfo lot_owner_info
        {
            get => this.lotOwnerInfo;
            set
            {
                // object.Equals treats two nulls as equal, so assigning null to an empty slot
                // raises nothing.
                if (object.Equals(this.lotOwnerInfo, value))
                    return;

                this.lotOwnerInfo = value;
                IsChanged = true;
                OnPropertyChanged("lot_owner_info");
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.extensionData, createIfMissing);
    }

    /// <summary>
    /// One sub-venue entry of a lot, stored in LotOwnerInfo.sub_venue_infos.
    /// </summary>
    [ProtoContract]
    public class SubVenueInfo : ViewModelBase, IExtensible
    {
        private IExtension extensionData;
        private ulong? subVenueKey;
        private bool? subVenueEligible;
        private ulong[] subVenueLotTraits;

        /// <summary>
        /// Reads 0 when unset; assigning 0 while unset is skipped by the equality check, so the key
        /// stays absent.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"sub_venue_key", DataFormat = DataFormat.FixedSize)]
        public ulong sub_venue_key
        {
            get => this.subVenueKey.GetValueOrDefault();
            set
            {
                // Comparison uses the getter's defaulted value, not the nullable field, so
                // presence only changes when the effective value changes.
                if (sub_venue_key == value)
                    return;

                this.subVenueKey = new ulong?(value);
                IsChanged = true;
                OnPropertyChanged("sub_venue_key");
            }
        }
        /// <summary>
        /// Presence test protobuf-net uses for field 1; a key read from the stream as 0 still
        /// counts as present.
        /// </summary>
        public bool ShouldSerializesub_venue_key() => this.subVenueKey.HasValue;
        public void Resetsub_venue_key() => this.subVenueKey = new ulong?();

        /// <summary>
        /// Reads false when unset; as with is_npc, assigning false to an unset value keeps it
        /// absent.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"sub_venue_eligible")]
        public bool sub_venue_eligible
        {
            get => this.subVenueEligible.GetValueOrDefault();
            set
            {
                if (sub_venue_eligible == value)
                    return;

                this.subVenueEligible = new bool?(value);
                IsChanged = true;
                OnPropertyChanged("sub_venue_eligible");
            }
        }
        public bool ShouldSerializesub_venue_eligible() => this.subVenueEligible.HasValue;
        public void Resetsub_venue_eligible() => this.subVenueEligible = new bool?();

        /// <summary>
        /// Reference-compared like lot_traits; in-place element edits bypass IsChanged.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"sub_venue_lot_traits", DataFormat = DataFormat.FixedSize)]
        public ulong[] sub_venue_lot_traits
        {
            get => this.subVenueLotTraits;
            set
            {
                if (sub_venue_lot_traits == value)
                    return;

                this.subVenueLotTraits = value;
                IsChanged = true;
                OnPropertyChanged("sub_venue_lot_traits");
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.extensionData, createIfMissing);
    }

    /// <summary>
    /// Describes one lot and who owns it; field 1 is required and every other scalar is optional,
    /// tracked through a nullable backing field.
    /// </summary>
    [ProtoContract]
    public class LotOwnerInfo : ViewModelBase, IExtensible
    {
        IExtension extensionData;
        /// <summary>
        /// Not nullable, because field 1 is required and is always written.
        /// </summary>
        private ulong lotDescriptionId;
        private ulong? zoneInstanceId;
        private string lotName;
        private uint? lotTemplateId;
        private ulong? venueKey;
        private bool? venueEligible;

        private string lotDescription;

        /// <summary>
        /// Nullable so that an unset tier can read as -1 instead of 0.
        /// </summary>
        private int? venueTier;

        private EcoFootprintStateType? ecoFootprintState;

        /// <summary>
        /// Required and, without FixedSize, encoded as a varint, unlike the fixed 8-byte ids in the
        /// rest of this class.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong lot_description_id
        {
            get => this.lotDescriptionId;
            set
            {
                if (this.lotDescriptionId == value)
                    return;

                this.lotDescriptionId = value;
                IsChanged = true;
                OnPropertyChanged("lot_description_id");
            }
        }

        [ProtoMember(2, IsRequired = false, Name = @"zone_instance_id", DataFormat = DataFormat.FixedSize)]
        public ulong zone_instance_id
        {
            get { return zoneInstanceId.GetValueOrDefault(); }
            set
            {
                // Assigning 0 while unset does nothing, so zone_instance_id stays out of the
                // stream until a non-zero value is set.
                if (zone_instance_id == value)
                    return;

                zoneInstanceId = new ulong?(value);
                IsChanged = true;
                OnPropertyChanged("zone_instance_id");
            }
        }
        public bool ShouldSerializezone_instance_id() => zoneInstanceId.HasValue;
        public void Resetzone_instance_id() => this.zoneInstanceId = new ulong?();

        /// <summary>
        /// The getter turns null into "", matching the DefaultValue attribute for readers, while
        /// the setter still compares the raw field.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name = @"lot_name")]
        public string lot_name
        {
            get => lotName ?? "";
            set
            {
                if (string.Equals(lotName, value, System.StringComparison.Ordinal))
                    return;

                lotName = value;
                IsChanged = true;
                OnPropertyChanged("lot_name");
            }
        }
        public bool ShouldSerializelot_name() => lotName != null;
        public void Resetlot_name() => this.lotName = null;

        /// <summary>
        /// Get-only and created empty, so protobuf-net appends deserialized owners to this
        /// instance; Add or Remove on it neither sets IsChanged nor raises PropertyChanged.
        /// </summary>
        [ProtoMember(4, Name = @"lot_owner")]
        public List<HouseholdAccountPair> lot_owner { get; } = new List<HouseholdAccountPair>();

        /// <summary>
        /// A uint stored as a varint; assigning 0 while unset leaves the field absent.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"lot_template_id")]
        public uint lot_template_id
        {
            get => this.lotTemplateId.GetValueOrDefault();
            set
            {
                if (lot_template_id == value)
                    return;

                this.lotTemplateId = new uint?(value);
                IsChanged = true;
                OnPropertyChanged("lot_template_id");
            }
        }
        public bool ShouldSerializelot_template_id() => this.lotTemplateId.HasValue;
        public void Resetlot_template_id() => this.lotTemplateId = new uint?();

        /// <summary>
        /// Field number 7; numbers, not declaration order, identify members on the wire.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"venue_key", DataFormat = DataFormat.FixedSize)]
        public ulong venue_key
        {
            get => this.venueKey.GetValueOrDefault();
            set
            {
                if (venue_key == value)
                    return;

                this.venueKey = new ulong?(value);
                this.IsChanged = true;
                this.OnPropertyChanged("venue_key");
            }
        }
        public bool ShouldSerializevenue_key() => this.venueKey.HasValue;
        public void Resetvenue_key() => this.venueKey = new ulong?();

        /// <summary>
        /// Reads false when unset.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"venue_eligible")]
        public bool venue_eligible
        {
            get => this.venueEligible.GetValueOrDefault();
            set
            {
                if (venue_eligible == value)
                    return;

                this.venueEligible = new bool?(value);
                IsChanged = true;
                OnPropertyChanged("venue_eligible");
            }
        }
        public bool ShouldSerializevenue_eligible() => this.venueEligible.HasValue;
        public void Resetvenue_eligible() => this.venueEligible = new bool?();

        /// <summary>
        /// Same null-versus-"" rule as lot_name: only a non-null backing string is serialized.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(9, IsRequired = false, Name = @"lot_description")]
        public string lot_description
        {
            get => lotDescription ?? "";
            set
            {
                if (string.Equals(lotDescription, value, System.StringComparison.Ordinal))
                    return;

                lotDescription = value;
                IsChanged = true;
                OnPropertyChanged("lot_description");
            }
        }
        public bool ShouldSerializelot_description() => lotDescription != null;
        public void Resetlot_description() => this.lotDescription = null;

        /// <summary>
        /// Unset reads as -1. For example, assigning -1 to a fresh instance matches the getter and
        /// is skipped, while assigning 0 stores 0, raises a change and makes the tier serializable.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = @"venue_tier")]
        [DefaultValue(-1)]
        public int venue_tier
        {
            get => this.venueTier ?? -1;
            set
            {
                // The getter's -1 fallback feeds this check, so -1 can never be made present
                // through the setter.
                if (venue_tier == value)
                    return;

                this.venueTier = new int?(value);
                IsChanged = true;
                OnPropertyChanged("venue_tier");
            }
        }
        /// <summary>
        /// Presence is the only thing that decides emission; a stored -1 that came from the stream
        /// is written back.
        /// </summary>
        public bool ShouldSerializevenue_tier() => this.venueTier.HasValue;
        public void Resetvenue_tier() => this.venueTier = new int?();

        /// <summary>
        /// Unset reads as NEUTRAL, which also matches the DefaultValue attribute; assigning NEUTRAL
        /// to an unset value keeps it absent.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name = @"eco_footprint_state")]
        [DefaultValue(EcoFootprintStateType.NEUTRAL)]
        public EcoFootprintStateType eco_footprint_state
        {
            get => this.ecoFootprintState ?? EcoFootprintStateType.NEUTRAL;
            set
            {
                if (eco_footprint_state == value)
                    return;

                this.ecoFootprintState = new EcoFootprintStateType?(value);
                IsChanged = true;
                OnPropertyChanged("eco_footprint_state");
            }
        }
        public bool ShouldSerializeeco_footprint_state() => this.ecoFootprintState.HasValue;
        public void Reseteco_footprint_state() => this.ecoFootprintState = new EcoFootprintStateType?();

        /// <summary>
        /// Get-only list filled in place during deserialization; changes to its contents do not
        /// touch IsChanged.
        /// </summary>
        [ProtoMember(12, Name = @"sub_venue_infos")]
        public List<SubVenueInfo> sub_venue_infos { get; } = new List<SubVenueInfo>();

        /// <summary>
        /// Same unknown-field store as in the other messages in this file, so extra fields on lots
        /// are kept.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.extensionData, createIfMissing);
    }

    /// <summary>
    /// One travel group: its ids, timing, members and tracker state, with every scalar optional.
    /// </summary>
    [ProtoContract]
    public class TravelGroupData : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Each nullable backing field records presence separately from the value that the getter
        /// reports.
        /// </summary>
        private ulong? travelGroupId;
        private ulong? zoneId;
        private bool? isPlayed;
        private ulong? createTime;
        private ulong? endTime;
        private ObjectPreferenceTracker objectPreferenceTracker;
        private TravelGroupData.GroupType? groupType;
        private ulong? situationId;
        private ulong[] claimedObjectIds;
        private IExtension extensionData;

        /// <summary>
        /// Fixed 8-byte id; zone_id and the cleanup ids in this file use the same encoding.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"travel_group_id", DataFormat = DataFormat.FixedSize)]
        public ulong travel_group_id
        {
            get => this.travelGroupId.GetValueOrDefault();
            set
            {
                // Compares the defaulted value, so 0 assigned to an unset id is ignored and the id
                // stays absent.
                if (this.travelGroupId.GetValueOrDefault() == value)
                    return;

                this.travelGroupId = new ulong?(value);
                this.IsChanged = true;
                this.OnPropertyChanged("travel_group_id");
            }
        }
        public bool ShouldSerializetravel_group_id() => this.travelGroupId.HasValue;
        public void Resettravel_group_id() => this.travelGroupId = new ulong?();

        [ProtoMember(3, IsRequired = false, Name = @"zone_id", DataFormat = DataFormat.FixedSize)]
        public ulong zone_id
        {
            get => this.zoneId.GetValueOrDefault();
            set
            {
                if (this.zoneId.GetValueOrDefault() == value)
                    return;

                this.zoneId = new ulong?(value);
                this.IsChanged = true;
                this.OnPropertyChanged("zone_id");
            }
        }
        public bool ShouldSerializezone_id() => this.zoneId.HasValue;
        public void Resetzone_id() => this.zoneId = new ulong?();

        /// <summary>
        /// Wire name is "played", and the property name and the notification use that same name.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"played")]
        public bool played
        {
            get => this.isPlayed.GetValueOrDefault();
            set
            {
                if (this.isPlayed.GetValueOrDefault() == value)
                    return;

                this.isPlayed = new bool?(value);
                this.IsChanged = true;
                this.OnPropertyChanged("played");
            }
        }
        public bool ShouldSerializeplayed() => this.isPlayed.HasValue;
        public void Resetplayed() => this.isPlayed = new bool?();

        /// <summary>
        /// Without FixedSize, create_time and end_time are varints, so small values take fewer
        /// bytes than the fixed ids.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"create_time")]
        public ulong create_time
        {
            get => this.createTime.GetValueOrDefault();
            set
            {
                if (this.createTime.GetValueOrDefault() == value)
                    return;

                this.createTime = new ulong?(value);
                this.IsChanged = true;
                this.OnPropertyChanged("create_time");
            }
        }
        public bool ShouldSerializecreate_time() => this.createTime.HasValue;
        public void Resetcreate_time() => this.createTime = new ulong?();

        [ProtoMember(6, IsRequired = false, Name = @"end_time")]
        public ulong end_time
        {
            get => this.endTime.GetValueOrDefault();
            set
            {
                if (this.endTime.GetValueOrDefault() == value)
                    return;

                this.endTime = new ulong?(value);
                this.IsChanged = true;
                this.OnPropertyChanged("end_time");
            }
        }
        public bool ShouldSerializeend_time() => this.endTime.HasValue;
        public void Resetend_time() => this.endTime = new ulong?();

        /// <summary>
        /// Declared out of number order; it keeps field number 2 on the wire. The list is get-only
        /// and filled in place.
        /// </summary>
        [ProtoMember(2, Name = @"household_sim_ids")]
        public List<HouseholdSimIds> household_sim_ids { get; } = new List<HouseholdSimIds>();

        /// <summary>
        /// Nested message compared with object.Equals; assigning null to an unset tracker raises
        /// nothing.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"object_preference_tracker")]
        public ObjectPreferenceTracker object_preference_tracker
        {
            get => this.objectPreferenceTracker;
            set
            {
                if (object.Equals(this.objectPreferenceTracker, value))
                    return;

                this.objectPreferenceTracker = value;
                this.IsChanged = true;
                this.OnPropertyChanged("object_preference_tracker");
            }
        }

        /// <summary>
        /// GetValueOrDefault yields the enum's zero value, GROUPTYPE_VACATION, so the getter and
        /// the DefaultValue attribute agree.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"group_type")]
        [DefaultValue(TravelGroupData.GroupType.GROUPTYPE_VACATION)]
        public TravelGroupData.GroupType group_type
        {
            get => this.groupType.GetValueOrDefault();
            set
            {
                // Assigning GROUPTYPE_VACATION to an unset type is a no-op and leaves group_type
                // absent.
                if (this.groupType.GetValueOrDefault() == value)
                    return;

                this.groupType = new TravelGroupData.GroupType?(value);
                this.IsChanged = true;
                this.OnPropertyChanged("group_type");
            }
        }
        public bool ShouldSerializegroup_type() => this.groupType.HasValue;
        public void Resetgroup_type() => this.groupType = new TravelGroupData.GroupType?();

        /// <summary>
        /// A varint id, unlike travel_group_id, which is fixed-size.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"situation_id")]
        public ulong situation_id
        {
            get => this.situationId.GetValueOrDefault();
            set
            {
                if (this.situationId.GetValueOrDefault() == value)
                    return;

                this.situationId = new ulong?(value);
                this.IsChanged = true;
                this.OnPropertyChanged("situation_id");
            }
        }
        public bool ShouldSerializesituation_id() => this.situationId.HasValue;
        public void Resetsituation_id() => this.situationId = new ulong?();


        /// <summary>
        /// Fixed 8-byte ids; a null array means the field is not written.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = @"claimed_object_ids", DataFormat = DataFormat.FixedSize)]
        public ulong[] claimed_object_ids
        {
            get => this.claimedObjectIds;
            set
            {
                // A reference check only, so passing the same array again after editing it raises
                // no change.
                if (this.claimedObjectIds == value)
                    return;
                this.claimedObjectIds = value;
                this.IsChanged = true;
                this.OnPropertyChanged("claimed_object_ids");
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.extensionData, createIfMissing);

        /// <summary>
        /// Marked as a contract so protobuf-net maps its members to enum values on the wire.
        /// </summary>
        [ProtoContract]
        public enum GroupType
        {
            /// <summary>
            /// The first member, so its value is 0 and it is the default returned when group_type
            /// is unset.
            /// </summary>
            GROUPTYPE_VACATION,
            GROUPTYPE_STAYOVER,
        }
    }

    /// <summary>
    /// Wrapper message whose only content is the repeated travel_groups field.
    /// </summary>
    [ProtoContract]
    public class TravelGroupList : ViewModelBase, IExtensible
    {
        IExtension extensionData;

        /// <summary>
        /// Get-only list filled in place during deserialization; adding or removing groups does not
        /// set IsChanged here.
        /// </summary>
        [ProtoMember(1, Name = @"travel_groups")]
        public List<TravelGroupData> travel_groups { get; } = new List<TravelGroupData>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.extensionData, createIfMissing);
    }

    /// <summary>
    /// One object cleanup record tied to a zone and a world, stored in
    /// GameplayDestinationCleanUpData.object_clean_up_data_list.
    /// </summary>
    [ProtoContract]
    public class ObjectCleanUpData : ViewModelBase, IExtensible
    {
        private ulong? zoneId;
        private ulong? worldId;
        private ObjectData objectData;
        private IExtension extensionData;

        /// <summary>
        /// Assigning 0 while unset keeps zone_id out of the stream, as with the other
        /// nullable-backed ids.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"zone_id", DataFormat = DataFormat.FixedSize)]
        public ulong zone_id
        {
            get { return this.zoneId.GetValueOrDefault(); }
            set
            {
                if (this.zoneId.GetValueOrDefault() == value)
                    return;

                this.zoneId = new ulong?(value);
                this.IsChanged = true;
                this.OnPropertyChanged("zone_id");
            }
        }
        public bool ShouldSerializezone_id() => this.zoneId.HasValue;
        public void Resetzone_id() => this.zoneId = new ulong?();

        [ProtoMember(2, IsRequired = false, Name = @"world_id", DataFormat = DataFormat.FixedSize)]
        public ulong world_id
        {
            get { return this.worldId.GetValueOrDefault(); }
            set
            {
                if (this.worldId.GetValueOrDefault() == value)
                    return;

                this.worldId = new ulong?(value);
                this.IsChanged = true;
                this.OnPropertyChanged("world_id");
            }
        }
        public bool ShouldSerializeworld_id() => this.worldId.HasValue;
        public void Resetworld_id() => this.worldId = new ulong?();


        /// <summary>
        /// Nested object payload; null means field 3 is not written.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"object_data")]
        public ObjectData object_data
        {
            get => this.objectData;
            set
            {
                if (object.Equals(this.objectData, value))
                    return;

                this.objectData = value;
                this.IsChanged = true;
                this.OnPropertyChanged("object_data");
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.extensionData, createIfMissing);
    }

    /// <summary>
    /// Groups object cleanup records under a household and a travel group.
    /// </summary>
    [ProtoContract]
    public class GameplayDestinationCleanUpData : ViewModelBase, IExtensible
    {
        private ulong? householdId;
        private ulong? travelGroupId;
        private IExtension extensionData;


        /// <summary>
        /// Fixed 8-byte encoding, unlike the varint household_id in HouseholdAccountPair; values
        /// written in one format do not read back in the other.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"household_id", DataFormat = DataFormat.FixedSize)]
        public ulong household_id
        {
            get => this.householdId.GetValueOrDefault();
            set
            {
                if (this.householdId.GetValueOrDefault() == value)
                    return;

                this.householdId = new ulong?(value);
                this.IsChanged = true;
                this.OnPropertyChanged("household_id");
            }
        }
        public bool ShouldSerializehousehold_id() => this.householdId.HasValue;
        public void Resethousehold_id() => this.householdId = new ulong?();

        [ProtoMember(2, IsRequired = false, Name = @"travel_group_id", DataFormat = DataFormat.FixedSize)]
        public ulong travel_group_id
        {
            get => this.travelGroupId.GetValueOrDefault();
            set
            {
                if (this.travelGroupId.GetValueOrDefault() == value)
                    return;

                this.travelGroupId = new ulong?(value);
                this.IsChanged = true;
                this.OnPropertyChanged("travel_group_id");
            }
        }
        public bool ShouldSerializetravel_group_id() => this.travelGroupId.HasValue;
        public void Resettravel_group_id() => this.travelGroupId = new ulong?();


        /// <summary>
        /// Get-only list filled in place during deserialization; its contents are not tracked by
        /// IsChanged.
        /// </summary>
        [ProtoMember(3, Name = @"object_clean_up_data_list")]
        public List<ObjectCleanUpData> object_clean_up_data_list { get; } = new List<ObjectCleanUpData>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.extensionData, createIfMissing);
    }

    /// <summary>
    /// Eco and overlay state for one street, keyed by world_id.
    /// </summary>
    [ProtoContract]
    public class StreetInfoData : ViewModelBase, IExtensible
    {
        private ulong? worldId;

        /// <summary>
        /// Plain uint array, compared by reference in its setter and written only when not null.
        /// </summary>
        private uint[] mapOverlays;

        private IExtension extensionData;

        private EcoFootprintStateType? ecoFootprintState;

        /// <summary>
        /// Float fields compare with ==, so a NaN never equals the stored value and assigning NaN
        /// always raises a change.
        /// </summary>
        private float? normalizedEcoFootprintStateProgress;

        private float? ecoFootprintDelta;

        [ProtoMember(1, IsRequired = false, Name = @"world_id", DataFormat = DataFormat.FixedSize)]
        public ulong world_id
        {
            get => this.worldId.GetValueOrDefault();
            set
            {
                if (this.worldId.GetValueOrDefault() == value)
                    return;

                this.worldId = new ulong?(value);
                IsChanged = true;
                OnPropertyChanged("world_id");
            }
        }
        public bool ShouldSerializeworld_id() => this.worldId.HasValue;
        public void Resetworld_id() => this.worldId = new ulong?();

        /// <summary>
        /// Varint-encoded because no DataFormat is given.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"map_overlays")]
        public uint[] map_overlays
        {
            get => this.mapOverlays;
            set
            {
                if (this.mapOverlays == value)
                    return;

                this.mapOverlays = value;
                this.IsChanged = true;
                this.OnPropertyChanged("map_overlays");
            }
        }

        /// <summary>
        /// Same NEUTRAL fallback as in LotOwnerInfo; assigning NEUTRAL to an unset value keeps it
        /// absent.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"eco_footprint_state")]
        [DefaultValue(EcoFootprintStateType.NEUTRAL)]
        public EcoFootprintStateType eco_footprint_state
        {
            get => this.ecoFootprintState ?? EcoFootprintStateType.NEUTRAL;
            set
            {
                if (eco_footprint_state == value)
                    return;

                this.ecoFootprintState = new EcoFootprintStateType?(value);
                IsChanged = true;
                OnPropertyChanged("eco_footprint_state");
            }
        }
        public bool ShouldSerializeeco_footprint_state() => this.ecoFootprintState.HasValue;
        public void Reseteco_footprint_state() => this.ecoFootprintState = new EcoFootprintStateType?();

        /// <summary>
        /// Reads 0 when unset; assigning 0 to an unset value is skipped and leaves it absent.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"normalized_eco_footprint_state_progress")]
        public float normalized_eco_footprint_state_progress
        {
            get => this.normalizedEcoFootprintStateProgress.GetValueOrDefault();
            set
            {
                if (this.normalizedEcoFootprintStateProgress.GetValueOrDefault() == value)
                    return;

                this.normalizedEcoFootprintStateProgress = new float?(value);
                this.IsChanged = true;
                this.OnPropertyChanged("normalized_eco_footprint_state_progress");
            }
        }
        public bool ShouldSerializenormalized_eco_footprint_state_progress() => this.normalizedEcoFootprintStateProgress.HasValue;
        public void Resetnormalized_eco_footprint_state_progress() => this.normalizedEcoFootprintStateProgress = new float?();

        /// <summary>
        /// Same presence rule as the progress value: only an assigned non-zero value, or one read
        /// from the stream, makes it serializable.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"eco_footprint_delta")]
        public float eco_footprint_delta
        {
            get => this.ecoFootprintDelta.GetValueOrDefault();
            set
            {
                if (this.ecoFootprintDelta.GetValueOrDefault() == value)
                    return;

                this.ecoFootprintDelta = new float?(value);
                this.IsChanged = true;
                this.OnPropertyChanged("eco_footprint_delta");
            }
        }
        public bool ShouldSerializeeco_footprint_delta() => this.ecoFootprintDelta.HasValue;
        public void Reseteco_footprint_delta() => this.ecoFootprintDelta = new float?();

        /// <summary>
        /// Keeps street fields that this contract does not declare, so they can be written back
        /// unchanged.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.extensionData, createIfMissing);
    }
}
