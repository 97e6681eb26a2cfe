/*
 * Defines protobuf-net messages for tenant applications. One holds per-template selected flags.
 * PotentialTenantApplicationHouseholds groups candidate households, each with occupants,
 * desired-rent entries and a bed count, together with entries pairing a star rating with a
 * household count. Every type derives from ViewModelBase, so a setter that actually changes a
 * value stores it, sets IsChanged and raises a notification named after the property. Scalars use
 * nullable backing fields: ShouldSerialize methods write only values that were set, and Reset
 * methods clear them without notifying. Lists are get-only and filled in place when reading, and
 * wire fields with unknown tags are kept in each type's extension object and written back out.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Xml.Serialization;
using ProtoBuf;
using SolneNia.ViewModels;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class TemplateHouseholdSelectedStatus : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Lazily created store for unknown wire fields; it stays null until protobuf-net meets a
        /// tag this type does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Null until a non-zero value is assigned or one arrives from the wire; the getter returns
        /// 0 for null.
        /// </summary>
        private uint? __pbn__template_guid;
        /// <summary>
        /// With no DataFormat, the uint is a varint. For example, a guid of 300 takes 2 bytes, and
        /// values at or above 2^28 take 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public uint template_guid
        {
            get { return __pbn__template_guid ?? default(uint); }
            set
            {
                if (template_guid == value) return;
                __pbn__template_guid = value;
                IsChanged = true;
                OnPropertyChanged("template_guid");
            }
        }
        public bool ShouldSerializetemplate_guid() => __pbn__template_guid != null;
        public void Resettemplate_guid() => __pbn__template_guid = null;

        private bool? __pbn__household_selected;
        [global::ProtoBuf.ProtoMember(2)]
        public bool household_selected
        {
            get { return __pbn__household_selected ?? default(bool); }
            set
            {
                // Assigning false to an unset flag returns here. False is therefore stored and
                // written only when it replaces true or is read from the wire, while true always
                // serializes.
                if (household_selected == value) return;
                __pbn__household_selected = value;
                IsChanged = true;
                OnPropertyChanged("household_selected");
            }
        }
        public bool ShouldSerializehousehold_selected() => __pbn__household_selected != null;
        /// <summary>
        /// Clears the flag silently: IsChanged and notifications are untouched, and the getter
        /// falls back to false.
        /// </summary>
        public void Resethousehold_selected() => __pbn__household_selected = null;

    }

    [global::ProtoBuf.ProtoContract()]
    public class TenantApplicationServicePersistence : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// A plain list of entries. Nothing here stops two entries from sharing a template_guid, so
        /// a lookup by guid has to scan the list and choose among matches.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public List<TemplateHouseholdSelectedStatus> template_selected_map { get; } = new List<TemplateHouseholdSelectedStatus>();

    }

    [global::ProtoBuf.ProtoContract()]
    public class TenantApplicationDesiredRent : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private int? __pbn__star_rating;
        /// <summary>
        /// An int without a DataFormat is a plain varint: a rating of 5 takes 1 byte, but any
        /// negative rating takes 10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public int star_rating
        {
            get { return __pbn__star_rating ?? default(int); }
            set
            {
                if (star_rating == value) return;
                __pbn__star_rating = value;
                IsChanged = true;
                OnPropertyChanged("star_rating");
            }
        }
        public bool ShouldSerializestar_rating() => __pbn__star_rating != null;
        public void Resetstar_rating() => __pbn__star_rating = null;

        private float? __pbn__rent_multiplier;
        /// <summary>
        /// Written as a fixed 4-byte float. Setting NaN always counts as a change because NaN never
        /// equals itself.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public float rent_multiplier
        {
            get { return __pbn__rent_multiplier ?? default(float); }
            set
            {
                // Assigning 0.0 to an unset multiplier is a no-op, so it is neither stored nor
                // serialized.
                if (rent_multiplier == value) return;
                __pbn__rent_multiplier = value;
                IsChanged = true;
                OnPropertyChanged("rent_multiplier");
            }
        }
        public bool ShouldSerializerent_multiplier() => __pbn__rent_multiplier != null;
        public void Resetrent_multiplier() => __pbn__rent_multiplier = null;

    }

    [global::ProtoBuf.ProtoContract()]
    public class TenantApplicationNumHouseholds : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private int? __pbn__star_rating;
        [global::ProtoBuf.ProtoMember(1)]
        public int star_rating
        {
            get { return __pbn__star_rating ?? default(int); }
            set
            {
                if (star_rating == value) return;
                __pbn__star_rating = value;
                IsChanged = true;
                OnPropertyChanged("star_rating");
            }
        }
        public bool ShouldSerializestar_rating() => __pbn__star_rating != null;
        public void Resetstar_rating() => __pbn__star_rating = null;

        private int? __pbn__num_households;
        /// <summary>
        /// Tag 2 in this message; it is unrelated to the list property of the same name on
        /// PotentialTenantApplicationHouseholds.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public int num_households
        {
            get { return __pbn__num_households ?? default(int); }
            set
            {
                // Assigning 0 to an unset count returns early, leaving the field unwritten.
                if (num_households == value) return;
                __pbn__num_households = value;
                IsChanged = true;
                OnPropertyChanged("num_households");
            }
        }
        public bool ShouldSerializenum_households() => __pbn__num_households != null;
        public void Resetnum_households() => __pbn__num_households = null;

    }

    [global::ProtoBuf.ProtoContract()]
    public class TenantApplicationHouseholdOccupant : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint? __pbn__occupant_age;
        /// <summary>
        /// A varint uint; as with the other scalars, 0 assigned to an unset age is ignored and not
        /// written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public uint occupant_age
        {
            get { return __pbn__occupant_age ?? default(uint); }
            set
            {
                if (occupant_age == value) return;
                __pbn__occupant_age = value;
                IsChanged = true;
                OnPropertyChanged("occupant_age");
            }
        }
        public bool ShouldSerializeoccupant_age() => __pbn__occupant_age != null;
        public void Resetoccupant_age() => __pbn__occupant_age = null;

        private uint? __pbn__occupant_species;
        /// <summary>
        /// A varint uint under tag 2, paired with occupant_age in each occupant entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public uint occupant_species
        {
            get { return __pbn__occupant_species ?? default(uint); }
            set
            {
                if (occupant_species == value) return;
                __pbn__occupant_species = value;
                IsChanged = true;
                OnPropertyChanged("occupant_species");
            }
        }
        public bool ShouldSerializeoccupant_species() => __pbn__occupant_species != null;
        public void Resetoccupant_species() => __pbn__occupant_species = null;

    }

    [global::ProtoBuf.ProtoContract()]
    public class TenantApplicationHousehold : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Unlike the numeric fields, the setter compares against the backing field, not the
        /// getter. Assigning "" to an unset name therefore stores "", sets IsChanged and makes
        /// ShouldSerializehousehold_name true, so an empty string is then written.
        /// </summary>
        private string __pbn__household_name;
        [global::ProtoBuf.ProtoMember(1)]
        [global::System.ComponentModel.DefaultValue("")]
        public string household_name
        {
            get { return __pbn__household_name ?? ""; }
            set
            {
                // Ordinal comparison, so names that differ only in case count as different values.
                // Assigning null to a set name clears it and does raise a change, unlike
                // Resethousehold_name.
                if (System.String.Equals(__pbn__household_name, value, System.StringComparison.Ordinal)) return;
                __pbn__household_name = value;
                IsChanged = true;
                OnPropertyChanged("household_name");
            }
        }
        public bool ShouldSerializehousehold_name() => __pbn__household_name != null;
        public void Resethousehold_name() => __pbn__household_name = null;

        /// <summary>
        /// Occupants keep their wire order. Adding to this list changes neither IsChanged nor
        /// raises a notification.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public List<TenantApplicationHouseholdOccupant> household_occupants { get; } = new List<TenantApplicationHouseholdOccupant>();

        /// <summary>
        /// Carries tag 4 though declared before desired_beds at tag 3. Each entry pairs a
        /// star_rating with a rent_multiplier, and nothing here keeps the ratings unique.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public List<TenantApplicationDesiredRent> desired_rent { get; } = new List<TenantApplicationDesiredRent>();

        private int? __pbn__desired_beds;
        [global::ProtoBuf.ProtoMember(3)]
        public int desired_beds
        {
            get { return __pbn__desired_beds ?? default(int); }
            set
            {
                if (desired_beds == value) return;
                __pbn__desired_beds = value;
                IsChanged = true;
                OnPropertyChanged("desired_beds");
            }
        }
        public bool ShouldSerializedesired_beds() => __pbn__desired_beds != null;
        public void Resetdesired_beds() => __pbn__desired_beds = null;

        private ulong? __pbn__household_id;
        /// <summary>
        /// household_id and zone_id are fixed 8-byte values, while household_name_key under tag 7
        /// is a varint uint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong household_id
        {
            get { return __pbn__household_id ?? default(ulong); }
            set
            {
                // Zero assigned to an unset household_id is ignored, so the id stays unwritten.
                if (household_id == value) return;
                __pbn__household_id = value;
                IsChanged = true;
                OnPropertyChanged("household_id");
            }
        }
        public bool ShouldSerializehousehold_id() => __pbn__household_id != null;
        public void Resethousehold_id() => __pbn__household_id = null;

        private ulong? __pbn__zone_id;
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get { return __pbn__zone_id ?? default(ulong); }
            set
            {
                if (zone_id == value) return;
                __pbn__zone_id = value;
                IsChanged = true;
                OnPropertyChanged("zone_id");
            }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;

        private uint? __pbn__household_name_key;
        /// <summary>
        /// A varint uint kept alongside household_name; the two are stored independently and can
        /// both be present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7)]
        public uint household_name_key
        {
            get { return __pbn__household_name_key ?? default(uint); }
            set
            {
                if (household_name_key == value) return;
                __pbn__household_name_key = value;
                IsChanged = true;
                OnPropertyChanged("household_name_key");
            }
        }
        public bool ShouldSerializehousehold_name_key() => __pbn__household_name_key != null;
        public void Resethousehold_name_key() => __pbn__household_name_key = null;

    }

    [global::ProtoBuf.ProtoContract()]
    public class PotentialTenantApplicationHouseholds : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Candidate households in wire order, filled in place during deserialization.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public List<TenantApplicationHousehold> potential_households { get; } = new List<TenantApplicationHousehold>();
        /// <summary>
        /// Shares its name with the int num_households inside TenantApplicationNumHouseholds, but
        /// here it holds a list of those entries under tag 2. Editing the list neither sets
        /// IsChanged nor raises a notification.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public List<TenantApplicationNumHouseholds> num_households { get; } = new List<TenantApplicationNumHouseholds>();
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
