/*
 * Holds one sim record as a protobuf-net message contract that a view can also bind to and edit
 * through ViewModelBase. Each optional scalar, string or byte array sits in a backing field where
 * null means the field is absent. Its property reports a default when absent, and its
 * ShouldSerialize method lets protobuf-net write the field only when it is present. Every setter
 * that sees a new value stores it, sets the inherited IsChanged flag and then raises
 * OnPropertyChanged with the property name; the Reset methods clear presence without either step.
 * Fields the contract does not declare are kept in the IExtensible extension object, so they
 * survive a read-and-write round trip, and ToString builds a display name from the name fields
 * with string-table fallbacks.
 */
using ProtoBuf;
using SolneNia.Shared;
using SolneNia.ViewModels;
using System;

namespace EA.Draneto.Persistence
{
    /// <summary>
    /// The numbers in the ProtoMember attributes, not the order of declaration, identify each field
    /// on the wire. zone_name carries tag 25 though it sits between tags 3 and 4, and
    /// deprecated_money carries tag 14 though it follows tag 23. Renumbering or reusing any tag
    /// would make existing data decode into the wrong property.
    /// </summary>
    [ProtoContract]
    public class SimData : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts null and is allocated by protobuf-net through GetExtensionObject when a decoded
        /// field matches no member here. The stored fields are written out again on the next save,
        /// so fields unknown to this class survive a round trip.
        /// </summary>
        global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// This is the only scalar backing field that is not nullable, because tag 1 is required.
        /// It has no absent state and therefore no ShouldSerialize or Reset pair.
        /// </summary>
        ulong __pbn__sim_id;
        /// <summary>
        /// In the nullable fields null means the tag was not present. The getters turn null into
        /// the type default, so an absent zone_id and a stored 0 read the same, and only
        /// ShouldSerializezone_id tells them apart.
        /// </summary>
        ulong? __pbn__zone_id;
        uint? __pbn__world_id;
        /// <summary>
        /// The string fields use a null reference for absent, and their getters return the empty
        /// string instead, so callers never receive null from a string property.
        /// </summary>
        string __pbn__zone_name;
        ulong? __pbn__household_id;
        string __pbn__first_name;
        string __pbn__last_name;
        uint? __pbn__gender;
        uint? __pbn__age;
        float? __pbn__voice_pitch;
        ulong? __pbn__skin_tone;
        uint? __pbn__voice_actor;
        string __pbn__physique;
        float? __pbn__age_progress;
        ulong? __pbn__significant_other;
        /// <summary>
        /// The byte-array fields are handed out as the stored reference with no null mapping, so
        /// these getters can return null and callers share the array the object keeps.
        /// </summary>
        byte[] __pbn__deprecated_attributes;
        byte[] __pbn__facial_attr;
        ulong? __pbn__created;
        /// <summary>
        /// The nested message fields, such as this one, use null itself for absent and pass it
        /// straight through their getters.
        /// </summary>
        ObjectList __pbn__inventory;
        OutfitList __pbn__outfits;
        string __pbn__household_name;
        ulong? __pbn__nucleus_id;
        uint? __pbn__deprecated_money;
        ulong? __pbn__money;
        GeneticData __pbn__genetic_data;
        uint? __pbn__flags;
        PersistableSimInfoAttributes __pbn__attributes;
        uint? __pbn__revision;
        LotCoord __pbn__location;
        uint? __pbn__deprecated_change_number;
        ulong? __pbn__primary_aspiration;
        ulong? __pbn__last_instantiated_time;
        ulong? __pbn__additional_bonus_days;
        SuperInteractionSaveState __pbn__interaction_state;
        uint? __pbn__current_outfit_type;
        uint? __pbn__current_outfit_index;
        bool? __pbn__fix_relationship;
        ulong? __pbn__current_mood;
        uint? __pbn__current_mood_intensity;
        ZoneTimeStamp __pbn__zone_time_stamp;
        uint? __pbn__whim_bucks;
        uint? __pbn__level;
        ulong? __pbn__inventory_value;
        GameplaySimData __pbn__gameplay_data;
        float? __pbn__pregnancy_progress;
        uint? __pbn__full_name_key;
        uint? __pbn__last_inzone_outfit_type;
        uint? __pbn__last_inzone_outfit_index;
        /// <summary>
        /// This nullable enum field lets an absent creation path be told apart from a stored
        /// SIMCREATION_NONE, even though the getter reports both the same way.
        /// </summary>
        SimData.SimCreationPath? __pbn__sim_creation_path;
        float? __pbn__initial_fitness_value;
        ulong? __pbn__voice_effect;
        uint? __pbn__first_name_key;
        uint? __pbn__last_name_key;
        uint? __pbn__generation;
        uint? __pbn__previous_outfit_type;
        uint? __pbn__previous_outfit_index;
        uint? __pbn__extended_species;
        uint? __pbn__sim_lod;
        ulong? __pbn__custom_texture;
        PeltLayerDataList __pbn__pelt_layers;
        string __pbn__breed_name;
        uint? __pbn__breed_name_key;
        bool? __pbn__age_progress_randomized;
        float? __pbn__skin_tone_val_shift;
        ulong? __pbn__fiance;
        SimPronounList __pbn__pronouns;
        bool? __pbn__fix_traits_knowledge;
        bool? __pbn__needs_age_progress_randomized;
        SteadySimIdList __pbn__steadies;
        /// <summary>
        /// protobuf-net calls this explicit member to reach unknown-field storage. Passing the
        /// field by ref lets Extensible allocate it on first need when createIfMissing is true, and
        /// leave it null otherwise.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Marked required, so tag 1 is written even when the id is 0. FixedSize sends it as an
        /// eight-byte fixed64 instead of a varint, so an id of 1 still costs eight bytes, while ids
        /// near the top of the range avoid a ten-byte varint.
        /// </summary>
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong sim_id
        {
            get { return __pbn__sim_id; }
            set
            {
                // Assigning the current id returns here, so no event fires and IsChanged keeps
                // whatever value it already had.
                if (this.__pbn__sim_id == value)
                    return;
                __pbn__sim_id = value;
                // IsChanged is set before the notification is raised, so property-changed handlers
                // already see the object as modified when they run.
                this.IsChanged = true;
                this.OnPropertyChanged("sim_id");
            }
        }

        /// <summary>
        /// Tag 2 also uses FixedSize, so whenever it is present it takes eight bytes on the wire
        /// regardless of its magnitude.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong zone_id
        {
            get => __pbn__zone_id ?? default;
            set
            {
                // This compares against the getter, not the backing field. If zone_id is absent
                // and 0 is assigned, the getter's 0 matches and the call returns, so the field
                // stays absent and unwritten. A nonzero value, or 0 after a nonzero value, is
                // stored and makes the field present.
                if (this.zone_id == value)
                    return;
                __pbn__zone_id = value;
                this.IsChanged = true;
                this.OnPropertyChanged("zone_id");
            }
        }
        /// <summary>
        /// protobuf-net looks up this method by its name pattern before writing tag 2. It tests
        /// presence rather than value, so a stored 0 is still written.
        /// </summary>
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        /// <summary>
        /// Clears presence directly. IsChanged is not set and no notification is raised, so bound
        /// views and change tracking are not told that the value fell back to 0.
        /// </summary>
        public void Resetzone_id() => __pbn__zone_id = null;

        /// <summary>
        /// With no DataFormat this uint goes out as a varint, so small values are short; for
        /// example, 300 takes two bytes.
        /// </summary>
        [ProtoMember(3)]
        public uint world_id
        {
            get => __pbn__world_id ?? default;
            set
            {
                if (this.world_id == value)
                    return;
                __pbn__world_id = value;
                this.IsChanged = true;
                this.OnPropertyChanged("world_id");
            }
        }
        public bool ShouldSerializeworld_id() => __pbn__world_id != null;
        public void Resetworld_id() => __pbn__world_id = null;

        /// <summary>
        /// Tag 25 sits out of numeric order among the low tags, and the DefaultValue("") matches
        /// what the getter reports when the name is absent.
        /// </summary>
        [ProtoMember(25)]
        [global::System.ComponentModel.DefaultValue("")]
        public string zone_name
        {
            get => __pbn__zone_name ?? "";
            set
            {
                // Strings compare the raw backing field with ordinal equality. Assigning "" to an
                // absent name does not match null, so it is stored, marks the object changed and
                // makes the field present with an empty value. Assigning null to a set name clears
                // presence through the setter, with a notification, unlike Resetzone_name.
                if (string.Equals(__pbn__zone_name, value, StringComparison.Ordinal))
                    return;
                __pbn__zone_name = value;
                this.IsChanged = true;
                this.OnPropertyChanged("zone_name");
            }
        }
        /// <summary>
        /// Presence follows the reference, so a stored empty string still counts as set and is
        /// written as a zero-length field.
        /// </summary>
        public bool ShouldSerializezone_name() => __pbn__zone_name != null;
        public void Resetzone_name() => __pbn__zone_name = null;

        /// <summary>
        /// Tag 4 is fixed64 like the other id-like fields marked FixedSize, taking eight bytes when
        /// present.
        /// </summary>
        [ProtoMember(4, DataFormat = DataFormat.FixedSize)]
        public ulong household_id
        {
            get => __pbn__household_id ?? default;
            set
            {
                if (this.household_id == value)
                    return;
                __pbn__household_id = value;
                this.IsChanged = true;
                this.OnPropertyChanged("household_id");
            }
        }
        public bool ShouldSerializehousehold_id() => __pbn__household_id != null;
        public void Resethousehold_id() => __pbn__household_id = null;

        /// <summary>
        /// ToString reads this value first and falls back to first_name_key when it is empty or
        /// whitespace.
        /// </summary>
        [ProtoMember(5)]
        [global::System.ComponentModel.DefaultValue("")]
        public string first_name
        {
            get => __pbn__first_name ?? "";
            set
            {
                // Ordinal comparison means two names that differ only in letter case count as
                // different, so such an edit is stored and raises a notification.
                if (string.Equals(__pbn__first_name, value, StringComparison.Ordinal))
                    return;
                __pbn__first_name = value;
                this.IsChanged = true;
                this.OnPropertyChanged("first_name");
            }
        }
        public bool ShouldSerializefirst_name() => __pbn__first_name != null;
        public void Resetfirst_name() => __pbn__first_name = null;

        /// <summary>
        /// ToString pairs this value with first_name and falls back to last_name_key when it is
        /// blank.
        /// </summary>
        [ProtoMember(6)]
        [global::System.ComponentModel.DefaultValue("")]
        public string last_name
        {
            get => __pbn__last_name ?? "";
            set
            {
                if (string.Equals(__pbn__last_name, value, StringComparison.Ordinal))
                    return;
                __pbn__last_name = value;
                this.IsChanged = true;
                this.OnPropertyChanged("last_name");
            }
        }
        public bool ShouldSerializelast_name() => __pbn__last_name != null;
        public void Resetlast_name() => __pbn__last_name = null;

        /// <summary>
        /// This is a plain varint uint. An absent value reads as 0, and this class gives no meaning
        /// to particular numbers.
        /// </summary>
        [ProtoMember(7)]
        public uint gender
        {
            get => __pbn__gender ?? default;
            set
            {
                // Because the comparison goes through the getter, assigning 0 while the field is
                // absent is ignored and the field stays absent.
                if (this.gender == value)
                    return;
                __pbn__gender = value;
                this.IsChanged = true;
                this.OnPropertyChanged("gender");
            }
        }
        public bool ShouldSerializegender() => __pbn__gender != null;
        public void Resetgender() => __pbn__gender = null;

        /// <summary>
        /// Tag 8 follows the same presence rules as gender. Any uint is accepted, since this setter
        /// applies no range check.
        /// </summary>
        [ProtoMember(8)]
        public uint age
        {
            get => __pbn__age ?? default;
            set
            {
                if (this.age == value)
                    return;
                __pbn__age = value;
                this.IsChanged = true;
                this.OnPropertyChanged("age");
            }
        }
        public bool ShouldSerializeage() => __pbn__age != null;
        public void Resetage() => __pbn__age = null;

        /// <summary>
        /// protobuf encodes a float as a four-byte fixed32, so this field costs the same whatever
        /// its value.
        /// </summary>
        [ProtoMember(9)]
        public float voice_pitch
        {
            get => __pbn__voice_pitch ?? default;
            set
            {
                // Float equality is exact. NaN never equals itself, so assigning NaN always stores
                // it and notifies, even when it repeats. 0.0 and -0.0 compare equal, so switching
                // between them is ignored, and -0.0 assigned to an absent pitch leaves it absent.
                if (this.voice_pitch == value)
                    return;
                __pbn__voice_pitch = value;
                this.IsChanged = true;
                this.OnPropertyChanged("voice_pitch");
            }
        }
        public bool ShouldSerializevoice_pitch() => __pbn__voice_pitch != null;
        public void Resetvoice_pitch() => __pbn__voice_pitch = null;

        /// <summary>
        /// Unlike the ids marked FixedSize, this ulong is a varint, so values above 2^56 take nine
        /// or ten bytes instead of eight.
        /// </summary>
        [ProtoMember(10)]
        public ulong skin_tone
        {
            get => __pbn__skin_tone ?? default;
            set
            {
                if (this.skin_tone == value)
                    return;
                __pbn__skin_tone = value;
                this.IsChanged = true;
                this.OnPropertyChanged("skin_tone");
            }
        }
        public bool ShouldSerializeskin_tone() => __pbn__skin_tone != null;
        public void Resetskin_tone() => __pbn__skin_tone = null;

        /// <summary>
        /// Tag 11 is another varint uint with the usual rule: 0 assigned while absent is dropped.
        /// </summary>
        [ProtoMember(11)]
        public uint voice_actor
        {
            get => __pbn__voice_actor ?? default;
            set
            {
                if (this.voice_actor == value)
                    return;
                __pbn__voice_actor = value;
                this.IsChanged = true;
                this.OnPropertyChanged("voice_actor");
            }
        }
        public bool ShouldSerializevoice_actor() => __pbn__voice_actor != null;
        public void Resetvoice_actor() => __pbn__voice_actor = null;

        /// <summary>
        /// This string is stored exactly as given. Only the ordinal comparison in its setter
        /// decides whether an assignment counts as a change.
        /// </summary>
        [ProtoMember(12)]
        [global::System.ComponentModel.DefaultValue("")]
        public string physique
        {
            get => __pbn__physique ?? "";
            set
            {
                if (string.Equals(__pbn__physique, value, StringComparison.Ordinal))
                    return;
                __pbn__physique = value;
                this.IsChanged = true;
                this.OnPropertyChanged("physique");
            }
        }
        public bool ShouldSerializephysique() => __pbn__physique != null;
        public void Resetphysique() => __pbn__physique = null;

        /// <summary>
        /// The float tag 13 follows the same exact-equality rules as voice_pitch. The setter does
        /// not clamp the value to any range.
        /// </summary>
        [ProtoMember(13)]
        public float age_progress
        {
            get => __pbn__age_progress ?? default;
            set
            {
                if (this.age_progress == value)
                    return;
                __pbn__age_progress = value;
                this.IsChanged = true;
                this.OnPropertyChanged("age_progress");
            }
        }
        public bool ShouldSerializeage_progress() => __pbn__age_progress != null;
        public void Resetage_progress() => __pbn__age_progress = null;

        /// <summary>
        /// Tag 15 is an eight-byte fixed64. The number just below it, 14, belongs to
        /// deprecated_money further down.
        /// </summary>
        [ProtoMember(15, DataFormat = DataFormat.FixedSize)]
        public ulong significant_other
        {
            get => __pbn__significant_other ?? default;
            set
            {
                if (this.significant_other == value)
                    return;
                __pbn__significant_other = value;
                this.IsChanged = true;
                this.OnPropertyChanged("significant_other");
            }
        }
        public bool ShouldSerializesignificant_other() => __pbn__significant_other != null;
        public void Resetsignificant_other() => __pbn__significant_other = null;

        /// <summary>
        /// Tag 17 is a protobuf bytes field, written as a length prefix followed by the raw bytes.
        /// </summary>
        [ProtoMember(17)]
        public byte[] deprecated_attributes
        {
            get => __pbn__deprecated_attributes;
            set
            {
                // object.Equals on two arrays compares references. A new array holding identical
                // bytes still counts as a change and raises the event, while bytes edited inside
                // the stored array change the data with no notification.
                if (object.Equals(this.deprecated_attributes, value))
                    return;
                __pbn__deprecated_attributes = value;
                this.IsChanged = true;
                this.OnPropertyChanged("deprecated_attributes");
            }
        }
        /// <summary>
        /// A non-null empty array counts as present, so it is written as a zero-length bytes field.
        /// </summary>
        public bool ShouldSerializedeprecated_attributes() => __pbn__deprecated_attributes != null;
        public void Resetdeprecated_attributes() => __pbn__deprecated_attributes = null;

        /// <summary>
        /// Tag 18 shares the reference-equality behaviour of deprecated_attributes. Only replacing
        /// the whole array is seen by change tracking.
        /// </summary>
        [ProtoMember(18)]
        public byte[] facial_attr
        {
            get => __pbn__facial_attr;
            set
            {
                if (object.Equals(this.facial_attr, value))
                    return;
                __pbn__facial_attr = value;
                this.IsChanged = true;
                this.OnPropertyChanged("facial_attr");
            }
        }
        public bool ShouldSerializefacial_attr() => __pbn__facial_attr != null;
        public void Resetfacial_attr() => __pbn__facial_attr = null;

        /// <summary>
        /// Tag 19 is a varint ulong, and an absent value reads as 0.
        /// </summary>
        [ProtoMember(19)]
        public ulong created
        {
            get => __pbn__created ?? default;
            set
            {
                if (this.created == value)
                    return;
                __pbn__created = value;
                this.IsChanged = true;
                this.OnPropertyChanged("created");
            }
        }
        public bool ShouldSerializecreated() => __pbn__created != null;
        public void Resetcreated() => __pbn__created = null;

        /// <summary>
        /// The nested message fields have no ShouldSerialize or Reset methods. protobuf-net leaves
        /// a null member out of the output, and assigning null is the only way to clear the field.
        /// </summary>
        [ProtoMember(20)]
        public ObjectList inventory
        {
            get => __pbn__inventory;
            set
            {
                // Once both sides are non-null, object.Equals defers to ObjectList's own Equals,
                // so whether an equal but distinct instance counts as a change depends on that
                // type. null to null returns early.
                if (object.Equals(__pbn__inventory, value))
                    return;
                __pbn__inventory = value;
                this.IsChanged = true;
                this.OnPropertyChanged("inventory");
            }
        }

        /// <summary>
        /// Tag 21 follows the same rules as inventory. Changes made inside the held OutfitList do
        /// not pass through this setter, so they raise no notification here.
        /// </summary>
        [ProtoMember(21)]
        public OutfitList outfits
        {
            get => __pbn__outfits;
            set
            {
                if (object.Equals(__pbn__outfits, value))
                    return;
                __pbn__outfits = value;
                this.IsChanged = true;
                this.OnPropertyChanged("outfits");
            }
        }

        /// <summary>
        /// Tag 22 is an optional string: empty when absent, and present once any non-null value is
        /// stored.
        /// </summary>
        [ProtoMember(22)]
        [global::System.ComponentModel.DefaultValue("")]
        public string household_name
        {
            get => __pbn__household_name ?? "";
            set
            {
                if (string.Equals(__pbn__household_name, value, StringComparison.Ordinal))
                    return;
                __pbn__household_name = value;
                this.IsChanged = true;
                this.OnPropertyChanged("household_name");
            }
        }
        public bool ShouldSerializehousehold_name() => __pbn__household_name != null;
        public void Resethousehold_name() => __pbn__household_name = null;

        /// <summary>
        /// Tag 23 is an eight-byte fixed64 id with the same presence rules as zone_id.
        /// </summary>
        [ProtoMember(23, DataFormat = DataFormat.FixedSize)]
        public ulong nucleus_id
        {
            get => __pbn__nucleus_id ?? default;
            set
            {
                if (this.nucleus_id == value)
                    return;
                __pbn__nucleus_id = value;
                this.IsChanged = true;
                this.OnPropertyChanged("nucleus_id");
            }
        }
        public bool ShouldSerializenucleus_id() => __pbn__nucleus_id != null;
        public void Resetnucleus_id() => __pbn__nucleus_id = null;

        /// <summary>
        /// Tag 14 is declared here, after tag 23. It is a uint separate from money, and this setter
        /// does not update money in either direction.
        /// </summary>
        [ProtoMember(14)]
        public uint deprecated_money
        {
            get => __pbn__deprecated_money ?? default;
            set
            {
                if (this.deprecated_money == value)
                    return;
                __pbn__deprecated_money = value;
                this.IsChanged = true;
                this.OnPropertyChanged("deprecated_money");
            }
        }
        public bool ShouldSerializedeprecated_money() => __pbn__deprecated_money != null;
        public void Resetdeprecated_money() => __pbn__deprecated_money = null;

        /// <summary>
        /// Tag 27 widens to a varint ulong. Both money fields can be present at once and are
        /// written independently.
        /// </summary>
        [ProtoMember(27)]
        public ulong money
        {
            get => __pbn__money ?? default;
            set
            {
                if (this.money == value)
                    return;
                __pbn__money = value;
                this.IsChanged = true;
                this.OnPropertyChanged("money");
            }
        }
        public bool ShouldSerializemoney() => __pbn__money != null;
        public void Resetmoney() => __pbn__money = null;

        /// <summary>
        /// Tag 28 is a nested message and is null until one is assigned or decoded.
        /// </summary>
        [ProtoMember(28)]
        public GeneticData genetic_data
        {
            get => __pbn__genetic_data;
            set
            {
                if (object.Equals(__pbn__genetic_data, value))
                    return;
                __pbn__genetic_data = value;
                this.IsChanged = true;
                this.OnPropertyChanged("genetic_data");
            }
        }

        /// <summary>
        /// The whole uint is compared and stored as one value, so flipping any single bit counts as
        /// a change. This class gives the bits no meaning.
        /// </summary>
        [ProtoMember(29)]
        public uint flags
        {
            get => __pbn__flags ?? default;
            set
            {
                if (this.flags == value)
                    return;
                __pbn__flags = value;
                this.IsChanged = true;
                this.OnPropertyChanged("flags");
            }
        }
        public bool ShouldSerializeflags() => __pbn__flags != null;
        public void Resetflags() => __pbn__flags = null;

        /// <summary>
        /// Tag 30 is a nested message under the object.Equals rule used for inventory.
        /// </summary>
        [ProtoMember(30)]
        public PersistableSimInfoAttributes attributes
        {
            get => __pbn__attributes;
            set
            {
                if (object.Equals(__pbn__attributes, value))
                    return;
                __pbn__attributes = value;
                this.IsChanged = true;
                this.OnPropertyChanged("attributes");
            }
        }

        /// <summary>
        /// Tag 31 is a varint uint. Nothing in this class increments it when other properties
        /// change.
        /// </summary>
        [ProtoMember(31)]
        public uint revision
        {
            get => __pbn__revision ?? default;
            set
            {
                if (this.revision == value)
                    return;
                __pbn__revision = value;
                this.IsChanged = true;
                this.OnPropertyChanged("revision");
            }
        }
        public bool ShouldSerializerevision() => __pbn__revision != null;
        public void Resetrevision() => __pbn__revision = null;

        /// <summary>
        /// Tag 32 is a nested message. Reading location when it is absent yields null, not an empty
        /// coordinate.
        /// </summary>
        [ProtoMember(32)]
        public LotCoord location
        {
            get => __pbn__location;
            set
            {
                if (object.Equals(__pbn__location, value))
                    return;
                __pbn__location = value;
                this.IsChanged = true;
                this.OnPropertyChanged("location");
            }
        }

        /// <summary>
        /// Tag 33 is a varint uint, and 0 assigned while it is absent leaves it unwritten.
        /// </summary>
        [ProtoMember(33)]
        public uint deprecated_change_number
        {
            get => __pbn__deprecated_change_number ?? default;
            set
            {
                if (this.deprecated_change_number == value)
                    return;
                __pbn__deprecated_change_number = value;
                this.IsChanged = true;
                this.OnPropertyChanged("deprecated_change_number");
            }
        }
        public bool ShouldSerializedeprecated_change_number() => __pbn__deprecated_change_number != null;
        public void Resetdeprecated_change_number() => __pbn__deprecated_change_number = null;

        /// <summary>
        /// This ulong is a varint, unlike the fixed64 ids, so small values stay short on the wire.
        /// </summary>
        [ProtoMember(34)]
        public ulong primary_aspiration
        {
            get => __pbn__primary_aspiration ?? default;
            set
            {
                if (this.primary_aspiration == value)
                    return;
                __pbn__primary_aspiration = value;
                this.IsChanged = true;
                this.OnPropertyChanged("primary_aspiration");
            }
        }
        public bool ShouldSerializeprimary_aspiration() => __pbn__primary_aspiration != null;
        public void Resetprimary_aspiration() => __pbn__primary_aspiration = null;

        /// <summary>
        /// Tag 35 is a varint ulong that this class stores as given, without conversion.
        /// </summary>
        [ProtoMember(35)]
        public ulong last_instantiated_time
        {
            get => __pbn__last_instantiated_time ?? default;
            set
            {
                if (this.last_instantiated_time == value)
                    return;
                __pbn__last_instantiated_time = value;
                this.IsChanged = true;
                this.OnPropertyChanged("last_instantiated_time");
            }
        }
        public bool ShouldSerializelast_instantiated_time() => __pbn__last_instantiated_time != null;
        public void Resetlast_instantiated_time() => __pbn__last_instantiated_time = null;

        /// <summary>
        /// Tag 36 is a varint ulong, and an absent value reads as 0.
        /// </summary>
        [ProtoMember(36)]
        public ulong additional_bonus_days
        {
            get => __pbn__additional_bonus_days ?? default;
            set
            {
                if (this.additional_bonus_days == value)
                    return;
                __pbn__additional_bonus_days = value;
                this.IsChanged = true;
                this.OnPropertyChanged("additional_bonus_days");
            }
        }
        public bool ShouldSerializeadditional_bonus_days() => __pbn__additional_bonus_days != null;
        public void Resetadditional_bonus_days() => __pbn__additional_bonus_days = null;

        /// <summary>
        /// Tag 37 is a nested message that stays null when absent.
        /// </summary>
        [ProtoMember(37)]
        public SuperInteractionSaveState interaction_state
        {
            get => __pbn__interaction_state;
            set
            {
                if (object.Equals(__pbn__interaction_state, value))
                    return;
                __pbn__interaction_state = value;
                this.IsChanged = true;
                this.OnPropertyChanged("interaction_state");
            }
        }

        /// <summary>
        /// Type and index are separate properties, each with its own event. Setting both raises two
        /// notifications, and a handler that runs after the first sees the new type with the old
        /// index.
        /// </summary>
        [ProtoMember(38)]
        public uint current_outfit_type
        {
            get => __pbn__current_outfit_type ?? default;
            set
            {
                if (this.current_outfit_type == value)
                    return;
                __pbn__current_outfit_type = value;
                this.IsChanged = true;
                this.OnPropertyChanged("current_outfit_type");
            }
        }
        public bool ShouldSerializecurrent_outfit_type() => __pbn__current_outfit_type != null;
        public void Resetcurrent_outfit_type() => __pbn__current_outfit_type = null;

        /// <summary>
        /// Tag 39 holds the index that pairs with current_outfit_type. Nothing here checks that it
        /// falls within outfits.
        /// </summary>
        [ProtoMember(39)]
        public uint current_outfit_index
        {
            get => __pbn__current_outfit_index ?? default;
            set
            {
                if (this.current_outfit_index == value)
                    return;
                __pbn__current_outfit_index = value;
                this.IsChanged = true;
                this.OnPropertyChanged("current_outfit_index");
            }
        }
        public bool ShouldSerializecurrent_outfit_index() => __pbn__current_outfit_index != null;
        public void Resetcurrent_outfit_index() => __pbn__current_outfit_index = null;

        /// <summary>
        /// An absent flag reads as false. Assigning false while it is absent is ignored and the
        /// flag stays unwritten, while true is stored and written.
        /// </summary>
        [ProtoMember(40)]
        public bool fix_relationship
        {
            get => __pbn__fix_relationship ?? default;
            set
            {
                if (this.fix_relationship == value)
                    return;
                __pbn__fix_relationship = value;
                this.IsChanged = true;
                this.OnPropertyChanged("fix_relationship");
            }
        }
        public bool ShouldSerializefix_relationship() => __pbn__fix_relationship != null;
        public void Resetfix_relationship() => __pbn__fix_relationship = null;

        /// <summary>
        /// Tag 41 is an eight-byte fixed64 with the same presence rules as zone_id.
        /// </summary>
        [ProtoMember(41, DataFormat = DataFormat.FixedSize)]
        public ulong current_mood
        {
            get => __pbn__current_mood ?? default;
            set
            {
                if (this.current_mood == value)
                    return;
                __pbn__current_mood = value;
                this.IsChanged = true;
                this.OnPropertyChanged("current_mood");
            }
        }
        public bool ShouldSerializecurrent_mood() => __pbn__current_mood != null;
        public void Resetcurrent_mood() => __pbn__current_mood = null;

        /// <summary>
        /// Tag 42 is a varint uint that this class stores without any range check.
        /// </summary>
        [ProtoMember(42)]
        public uint current_mood_intensity
        {
            get => __pbn__current_mood_intensity ?? default;
            set
            {
                if (this.current_mood_intensity == value)
                    return;
                __pbn__current_mood_intensity = value;
                this.IsChanged = true;
                this.OnPropertyChanged("current_mood_intensity");
            }
        }
        public bool ShouldSerializecurrent_mood_intensity() => __pbn__current_mood_intensity != null;
        public void Resetcurrent_mood_intensity() => __pbn__current_mood_intensity = null;

        /// <summary>
        /// Tag 43 is a nested message that stays null when absent.
        /// </summary>
        [ProtoMember(43)]
        public ZoneTimeStamp zone_time_stamp
        {
            get => __pbn__zone_time_stamp;
            set
            {
                if (object.Equals(__pbn__zone_time_stamp, value))
                    return;
                __pbn__zone_time_stamp = value;
                this.IsChanged = true;
                this.OnPropertyChanged("zone_time_stamp");
            }
        }

        /// <summary>
        /// Tag 44 is a varint uint, and an absent value reads as 0.
        /// </summary>
        [ProtoMember(44)]
        public uint whim_bucks
        {
            get => __pbn__whim_bucks ?? default;
            set
            {
                if (this.whim_bucks == value)
                    return;
                __pbn__whim_bucks = value;
                this.IsChanged = true;
                this.OnPropertyChanged("whim_bucks");
            }
        }
        public bool ShouldSerializewhim_bucks() => __pbn__whim_bucks != null;
        public void Resetwhim_bucks() => __pbn__whim_bucks = null;

        /// <summary>
        /// Tag 45 is a varint uint, and 0 assigned while it is absent is dropped.
        /// </summary>
        [ProtoMember(45)]
        public uint level
        {
            get => __pbn__level ?? default;
            set
            {
                if (this.level == value)
                    return;
                __pbn__level = value;
                this.IsChanged = true;
                this.OnPropertyChanged("level");
            }
        }
        public bool ShouldSerializelevel() => __pbn__level != null;
        public void Resetlevel() => __pbn__level = null;

        /// <summary>
        /// This value is stored on its own. Nothing here recalculates it when inventory changes.
        /// </summary>
        [ProtoMember(46)]
        public ulong inventory_value
        {
            get => __pbn__inventory_value ?? default;
            set
            {
                if (this.inventory_value == value)
                    return;
                __pbn__inventory_value = value;
                this.IsChanged = true;
                this.OnPropertyChanged("inventory_value");
            }
        }
        public bool ShouldSerializeinventory_value() => __pbn__inventory_value != null;
        public void Resetinventory_value() => __pbn__inventory_value = null;

        /// <summary>
        /// Tag 47 is a nested message under the object.Equals rule used for inventory.
        /// </summary>
        [ProtoMember(47)]
        public GameplaySimData gameplay_data
        {
            get => __pbn__gameplay_data;
            set
            {
                if (object.Equals(__pbn__gameplay_data, value))
                    return;
                __pbn__gameplay_data = value;
                this.IsChanged = true;
                this.OnPropertyChanged("gameplay_data");
            }
        }

        /// <summary>
        /// The float tag 48 follows the exact-equality rules of voice_pitch.
        /// </summary>
        [ProtoMember(48)]
        public float pregnancy_progress
        {
            get => __pbn__pregnancy_progress ?? default;
            set
            {
                if (this.pregnancy_progress == value)
                    return;
                __pbn__pregnancy_progress = value;
                this.IsChanged = true;
                this.OnPropertyChanged("pregnancy_progress");
            }
        }
        public bool ShouldSerializepregnancy_progress() => __pbn__pregnancy_progress != null;
        public void Resetpregnancy_progress() => __pbn__pregnancy_progress = null;

        /// <summary>
        /// ToString does not read this key; it resolves names only through first_name_key and
        /// last_name_key.
        /// </summary>
        [ProtoMember(49)]
        public uint full_name_key
        {
            get => __pbn__full_name_key ?? default;
            set
            {
                if (this.full_name_key == value)
                    return;
                __pbn__full_name_key = value;
                this.IsChanged = true;
                this.OnPropertyChanged("full_name_key");
            }
        }
        public bool ShouldSerializefull_name_key() => __pbn__full_name_key != null;
        public void Resetfull_name_key() => __pbn__full_name_key = null;

        /// <summary>
        /// Tag 50 forms a type-and-index pair with tag 51, as the current outfit does. Each half
        /// raises its own notification.
        /// </summary>
        [ProtoMember(50)]
        public uint last_inzone_outfit_type
        {
            get => __pbn__last_inzone_outfit_type ?? default;
            set
            {
                if (this.last_inzone_outfit_type == value)
                    return;
                __pbn__last_inzone_outfit_type = value;
                this.IsChanged = true;
                this.OnPropertyChanged("last_inzone_outfit_type");
            }
        }
        public bool ShouldSerializelast_inzone_outfit_type() => __pbn__last_inzone_outfit_type != null;
        public void Resetlast_inzone_outfit_type() => __pbn__last_inzone_outfit_type = null;

        /// <summary>
        /// Tag 51 is the index half of the pair with last_inzone_outfit_type.
        /// </summary>
        [ProtoMember(51)]
        public uint last_inzone_outfit_index
        {
            get => __pbn__last_inzone_outfit_index ?? default;
            set
            {
                if (this.last_inzone_outfit_index == value)
                    return;
                __pbn__last_inzone_outfit_index = value;
                this.IsChanged = true;
                this.OnPropertyChanged("last_inzone_outfit_index");
            }
        }
        public bool ShouldSerializelast_inzone_outfit_index() => __pbn__last_inzone_outfit_index != null;
        public void Resetlast_inzone_outfit_index() => __pbn__last_inzone_outfit_index = null;

        /// <summary>
        /// The enum goes on the wire as a varint of its numeric value. The DefaultValue matches
        /// what the getter reports when the field is absent.
        /// </summary>
        [ProtoMember(52)]
        [global::System.ComponentModel.DefaultValue(SimData.SimCreationPath.SIMCREATION_NONE)]
        public SimData.SimCreationPath sim_creation_path
        {
            // An absent path reads as SIMCREATION_NONE, numeric 0. Assigning NONE while absent
            // returns early and keeps the field unwritten.
            get => __pbn__sim_creation_path ?? SimData.SimCreationPath.SIMCREATION_NONE;
            set
            {
                if (this.sim_creation_path == value)
                    return;
                __pbn__sim_creation_path = value;
                this.IsChanged = true;
                this.OnPropertyChanged("sim_creation_path");
            }
        }
        public bool ShouldSerializesim_creation_path() => __pbn__sim_creation_path != null;
        public void Resetsim_creation_path() => __pbn__sim_creation_path = null;

        /// <summary>
        /// The float tag 53 uses exact comparison, so only a bit-different value other than NaN
        /// counts as a change.
        /// </summary>
        [ProtoMember(53)]
        public float initial_fitness_value
        {
            get => __pbn__initial_fitness_value ?? default;
            set
            {
                if (this.initial_fitness_value == value)
                    return;
                __pbn__initial_fitness_value = value;
                this.IsChanged = true;
                this.OnPropertyChanged("initial_fitness_value");
            }
        }
        public bool ShouldSerializeinitial_fitness_value() => __pbn__initial_fitness_value != null;
        public void Resetinitial_fitness_value() => __pbn__initial_fitness_value = null;

        /// <summary>
        /// Tag 54 is a varint ulong, and an absent value reads as 0.
        /// </summary>
        [ProtoMember(54)]
        public ulong voice_effect
        {
            get => __pbn__voice_effect ?? default;
            set
            {
                if (this.voice_effect == value)
                    return;
                __pbn__voice_effect = value;
                this.IsChanged = true;
                this.OnPropertyChanged("voice_effect");
            }
        }
        public bool ShouldSerializevoice_effect() => __pbn__voice_effect != null;
        public void Resetvoice_effect() => __pbn__voice_effect = null;

        /// <summary>
        /// ToString passes this key to the global string table when first_name is blank. If the key
        /// is absent it reads as 0, and that 0 is what gets looked up.
        /// </summary>
        [ProtoMember(55)]
        public uint first_name_key
        {
            get => __pbn__first_name_key ?? default;
            set
            {
                if (this.first_name_key == value)
                    return;
                __pbn__first_name_key = value;
                this.IsChanged = true;
                this.OnPropertyChanged("first_name_key");
            }
        }
        public bool ShouldSerializefirst_name_key() => __pbn__first_name_key != null;
        public void Resetfirst_name_key() => __pbn__first_name_key = null;

        /// <summary>
        /// ToString passes this key to the string table when last_name is blank, following the same
        /// absent-reads-0 rule.
        /// </summary>
        [ProtoMember(56)]
        public uint last_name_key
        {
            get => __pbn__last_name_key ?? default;
            set
            {
                if (this.last_name_key == value)
                    return;
                __pbn__last_name_key = value;
                this.IsChanged = true;
                this.OnPropertyChanged("last_name_key");
            }
        }
        public bool ShouldSerializelast_name_key() => __pbn__last_name_key != null;
        public void Resetlast_name_key() => __pbn__last_name_key = null;

        /// <summary>
        /// Tag 57 is a varint uint, and an absent value reads as 0.
        /// </summary>
        [ProtoMember(57)]
        public uint generation
        {
            get => __pbn__generation ?? default;
            set
            {
                if (this.generation == value)
                    return;
                __pbn__generation = value;
                this.IsChanged = true;
                this.OnPropertyChanged("generation");
            }
        }
        public bool ShouldSerializegeneration() => __pbn__generation != null;
        public void Resetgeneration() => __pbn__generation = null;

        /// <summary>
        /// Tag 58 is one half of a type-and-index pair with tag 59. Each half is set and notified
        /// separately.
        /// </summary>
        [ProtoMember(58)]
        public uint previous_outfit_type
        {
            get => __pbn__previous_outfit_type ?? default;
            set
            {
                if (this.previous_outfit_type == value)
                    return;
                __pbn__previous_outfit_type = value;
                this.IsChanged = true;
                this.OnPropertyChanged("previous_outfit_type");
            }
        }
        public bool ShouldSerializeprevious_outfit_type() => __pbn__previous_outfit_type != null;
        public void Resetprevious_outfit_type() => __pbn__previous_outfit_type = null;

        /// <summary>
        /// Tag 59 is the index half of the pair with previous_outfit_type.
        /// </summary>
        [ProtoMember(59)]
        public uint previous_outfit_index
        {
            get => __pbn__previous_outfit_index ?? default;
            set
            {
                if (this.previous_outfit_index == value)
                    return;
                __pbn__previous_outfit_index = value;
                this.IsChanged = true;
                this.OnPropertyChanged("previous_outfit_index");
            }
        }
        public bool ShouldSerializeprevious_outfit_index() => __pbn__previous_outfit_index != null;
        public void Resetprevious_outfit_index() => __pbn__previous_outfit_index = null;

        /// <summary>
        /// Tag 60 is a varint uint that this class stores without interpretation.
        /// </summary>
        [ProtoMember(60)]
        public uint extended_species
        {
            get => __pbn__extended_species ?? default;
            set
            {
                if (this.extended_species == value)
                    return;
                __pbn__extended_species = value;
                this.IsChanged = true;
                this.OnPropertyChanged("extended_species");
            }
        }
        public bool ShouldSerializeextended_species() => __pbn__extended_species != null;
        public void Resetextended_species() => __pbn__extended_species = null;

        /// <summary>
        /// Tag 61 is a varint uint, and 0 assigned while it is absent is dropped.
        /// </summary>
        [ProtoMember(61)]
        public uint sim_lod
        {
            get => __pbn__sim_lod ?? default;
            set
            {
                if (this.sim_lod == value)
                    return;
                __pbn__sim_lod = value;
                this.IsChanged = true;
                this.OnPropertyChanged("sim_lod");
            }
        }
        public bool ShouldSerializesim_lod() => __pbn__sim_lod != null;
        public void Resetsim_lod() => __pbn__sim_lod = null;

        /// <summary>
        /// This ulong is a varint, not fixed64, and reads as 0 when absent.
        /// </summary>
        [ProtoMember(62)]
        public ulong custom_texture
        {
            get => __pbn__custom_texture ?? default;
            set
            {
                if (this.custom_texture == value)
                    return;
                __pbn__custom_texture = value;
                this.IsChanged = true;
                this.OnPropertyChanged("custom_texture");
            }
        }
        public bool ShouldSerializecustom_texture() => __pbn__custom_texture != null;
        public void Resetcustom_texture() => __pbn__custom_texture = null;

        /// <summary>
        /// Tag 63 is a nested message list that stays null when absent.
        /// </summary>
        [ProtoMember(63)]
        public PeltLayerDataList pelt_layers
        {
            get => __pbn__pelt_layers;
            set
            {
                if (object.Equals(__pbn__pelt_layers, value))
                    return;
                __pbn__pelt_layers = value;
                this.IsChanged = true;
                this.OnPropertyChanged("pelt_layers");
            }
        }

        /// <summary>
        /// Tag 64 sits beside the key in tag 65, but ToString uses neither, and nothing here falls
        /// back from one to the other.
        /// </summary>
        [ProtoMember(64)]
        [global::System.ComponentModel.DefaultValue("")]
        public string breed_name
        {
            get => __pbn__breed_name ?? "";
            set
            {
                if (string.Equals(__pbn__breed_name, value, StringComparison.Ordinal))
                    return;
                __pbn__breed_name = value;
                this.IsChanged = true;
                this.OnPropertyChanged("breed_name");
            }
        }
        public bool ShouldSerializebreed_name() => __pbn__breed_name != null;
        public void Resetbreed_name() => __pbn__breed_name = null;

        /// <summary>
        /// Tag 65 is a varint uint, and an absent value reads as 0.
        /// </summary>
        [ProtoMember(65)]
        public uint breed_name_key
        {
            get => __pbn__breed_name_key ?? default;
            set
            {
                if (this.breed_name_key == value)
                    return;
                __pbn__breed_name_key = value;
                this.IsChanged = true;
                this.OnPropertyChanged("breed_name_key");
            }
        }
        public bool ShouldSerializebreed_name_key() => __pbn__breed_name_key != null;
        public void Resetbreed_name_key() => __pbn__breed_name_key = null;

        /// <summary>
        /// This flag is independent of needs_age_progress_randomized, and setting one does not
        /// touch the other.
        /// </summary>
        [ProtoMember(66)]
        public bool age_progress_randomized
        {
            get => __pbn__age_progress_randomized ?? default;
            set
            {
                if (this.age_progress_randomized == value)
                    return;
                __pbn__age_progress_randomized = value;
                this.IsChanged = true;
                this.OnPropertyChanged("age_progress_randomized");
            }
        }
        public bool ShouldSerializeage_progress_randomized() => __pbn__age_progress_randomized != null;
        public void Resetage_progress_randomized() => __pbn__age_progress_randomized = null;

        /// <summary>
        /// DefaultValue(0f) and the literal 0 in the getter both report 0 when absent, so assigning
        /// 0 to an absent shift leaves it unwritten.
        /// </summary>
        [ProtoMember(67)]
        [global::System.ComponentModel.DefaultValue(0f)]
        public float skin_tone_val_shift
        {
            get => __pbn__skin_tone_val_shift ?? 0;
            set
            {
                if (this.skin_tone_val_shift == value)
                    return;
                __pbn__skin_tone_val_shift = value;
                this.IsChanged = true;
                this.OnPropertyChanged("skin_tone_val_shift");
            }
        }
        public bool ShouldSerializeskin_tone_val_shift() => __pbn__skin_tone_val_shift != null;
        public void Resetskin_tone_val_shift() => __pbn__skin_tone_val_shift = null;

        /// <summary>
        /// Tag 68 is an eight-byte fixed64 with the same presence rules as significant_other.
        /// </summary>
        [ProtoMember(68, DataFormat = DataFormat.FixedSize)]
        public ulong fiance
        {
            get => __pbn__fiance ?? default;
            set
            {
                if (this.fiance == value)
                    return;
                __pbn__fiance = value;
                this.IsChanged = true;
                this.OnPropertyChanged("fiance");
            }
        }
        public bool ShouldSerializefiance() => __pbn__fiance != null;
        public void Resetfiance() => __pbn__fiance = null;

        /// <summary>
        /// Tag 69 is a nested message that stays null when absent.
        /// </summary>
        [ProtoMember(69)]
        public SimPronounList pronouns
        {
            get => __pbn__pronouns;
            set
            {
                if (object.Equals(__pbn__pronouns, value))
                    return;
                __pbn__pronouns = value;
                this.IsChanged = true;
                this.OnPropertyChanged("pronouns");
            }
        }

        /// <summary>
        /// Tag 70 is a bool that reads false when absent. Only assigning true, or false after true,
        /// makes it present.
        /// </summary>
        [ProtoMember(70)]
        public bool fix_traits_knowledge
        {
            get => __pbn__fix_traits_knowledge ?? default;
            set
            {
                if (this.fix_traits_knowledge == value)
                    return;
                __pbn__fix_traits_knowledge = value;
                this.IsChanged = true;
                this.OnPropertyChanged("fix_traits_knowledge");
            }
        }
        public bool ShouldSerializefix_traits_knowledge() => __pbn__fix_traits_knowledge != null;
        public void Resetfix_traits_knowledge() => __pbn__fix_traits_knowledge = null;

        /// <summary>
        /// This flag is stored apart from age_progress_randomized, and nothing here keeps the two
        /// consistent.
        /// </summary>
        [ProtoMember(71)]
        public bool needs_age_progress_randomized
        {
            get => __pbn__needs_age_progress_randomized ?? default;
            set
            {
                if (this.needs_age_progress_randomized == value)
                    return;
                __pbn__needs_age_progress_randomized = value;
                this.IsChanged = true;
                this.OnPropertyChanged("needs_age_progress_randomized");
            }
        }
        public bool ShouldSerializeneeds_age_progress_randomized() => __pbn__needs_age_progress_randomized != null;
        public void Resetneeds_age_progress_randomized() => __pbn__needs_age_progress_randomized = null;

        /// <summary>
        /// Tag 72 is the highest declared tag, and this nested list is null when absent.
        /// </summary>
        [ProtoMember(72)]
        public SteadySimIdList steadies
        {
            get => __pbn__steadies;
            set
            {
                if (object.Equals(__pbn__steadies, value))
                    return;
                __pbn__steadies = value;
                this.IsChanged = true;
                this.OnPropertyChanged("steadies");
            }
        }
        /// <summary>
        /// Builds the display name from the stored first and last names, resolving each blank part
        /// through the process-wide AppModel string table. Its output therefore depends on what
        /// that shared table holds when it is called.
        /// </summary>
        public override string ToString()
        {
            var first = this.first_name;
            // This check also treats a whitespace-only stored name as blank, so such a name is
            // replaced by the table lookup rather than printed.
            if (String.IsNullOrWhiteSpace(first))
            {
                // The lookup result is used as returned. Whatever the table yields for an unknown
                // or 0 key becomes the name part.
                first = AppModel.Instance.GlobalStringTable.GetValue(first_name_key);
            }
            var last = this.last_name;
            if (String.IsNullOrWhiteSpace(last))
            {
                last = AppModel.Instance.GlobalStringTable.GetValue(last_name_key);
            }
            // Trim removes the joining space when either part is empty. For example, a first name
            // with an empty last part becomes the first name alone rather than the first name with
            // a trailing space, and two empty parts give "".
            return $"{first} {last}".Trim();
        }

        /// <summary>
        /// Members carry implicit numbers from 0 through 5 in declaration order, and those numbers
        /// are what the wire stores. Inserting or reordering members would change how stored paths
        /// decode; for example, SIMCREATION_CLONED is 5.
        /// </summary>
        [global::ProtoBuf.ProtoContract]
        public enum SimCreationPath
        {
            /// <summary>
            /// SIMCREATION_NONE is 0, the value sim_creation_path reports when the field is absent.
            /// </summary>
            SIMCREATION_NONE,
            SIMCREATION_INIT,
            SIMCREATION_REENTRY_ADDSIM,
            SIMCREATION_GALLERY,
            SIMCREATION_PRE_MADE,
            SIMCREATION_CLONED,
        }
    }
}
