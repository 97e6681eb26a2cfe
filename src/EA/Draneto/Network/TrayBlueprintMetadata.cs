/*
 * Holds the metadata of a lot blueprint as a protobuf-net message that is also a bindable view
 * model. Each scalar lives in a nullable backing field, so the class can tell an unset field from
 * one set to its default. The getter substitutes the default, ShouldSerializeX lets protobuf-net
 * write the field only while the backing field holds a value, and ResetX makes it unset again.
 * Setters ignore equal values; otherwise they store the value, set IsChanged and pass the property
 * name to OnPropertyChanged. Array, nested-message and list members have no presence methods, and
 * unknown wire fields are kept in the extension object.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class TrayBlueprintMetadata : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Holds wire fields this contract does not map, so that reading and then writing an
        /// instance keeps them; it is created only on demand through GetExtensionObject.
        /// </summary>
        private IExtension __pbn__extensionData;

        /// <summary>
        /// Null means the field was absent on the wire or never assigned, which is distinct from an
        /// explicit 0; every __pbn__ scalar below follows the same rule.
        /// </summary>
        private ulong? __pbn__venue_type;

        private uint? __pbn__size_x;

        private uint? __pbn__size_z;

        private uint? __pbn__price_level;

        private uint? __pbn__price_value;

        private uint? __pbn__num_bedrooms;

        private uint? __pbn__num_bathrooms;

        private uint? __pbn__architecture_value;

        private uint? __pbn__num_thumbnails;

        private uint? __pbn__venue_type_stringkey;

        private uint? __pbn__ground_floor_index;

        private uint? __pbn__front_side;

        /// <summary>
        /// These are plain arrays rather than nullable scalars, so null just means there are no
        /// elements to write, and they have no ShouldSerialize or Reset pair.
        /// </summary>
        private uint[] _optional_rule_satisfied_stringkeys;

        private ulong[] _lot_traits;

        private uint? __pbn__building_type;

        private ulong? __pbn__lot_template_id;

        private UniversityHousingConfiguration _university_housing_configuration;

        private uint? __pbn__tile_count;

        private uint? __pbn__unit_count;

        /// <summary>
        /// protobuf-net calls this explicit IExtensible member while reading and writing. With
        /// createIfMissing false it returns null when nothing has been stored; otherwise Extensible
        /// allocates the store into the ref field.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Tag 1 is the field's identity on the wire, whatever the property's position in the
        /// class; changing a ProtoMember number makes data written under the old number unreadable
        /// as this field.
        /// </summary>
        [ProtoMember(1)]
        public ulong venue_type
        {
            get
            {
                return __pbn__venue_type ?? 0;
            }
            set
            {
                // The comparison goes through the getter, so it sees the default when the field is
                // unset. On a fresh instance, setting 0 returns here, the backing field stays null
                // and the field is still not serialized.
                if (venue_type == value)
                    return;
                __pbn__venue_type = value;
                // IsChanged is only ever raised in setters, never cleared in this class;
                // Resetvenue_type below changes the value without touching it.
                IsChanged = true;
                // The literal must match the property name exactly, because nothing ties it to the
                // property.
                OnPropertyChanged("venue_type");
            }
        }

        /// <summary>
        /// protobuf-net finds ShouldSerialize{Name} by naming convention. Example: storing 5 and
        /// then 0 leaves 0 in the backing field, so this returns true and an explicit 0 is written.
        /// </summary>
        public bool ShouldSerializevenue_type() => __pbn__venue_type != null;
        /// <summary>
        /// Clears presence, so the getter falls back to 0 and the field is omitted on write; no
        /// notification is raised and IsChanged keeps its value.
        /// </summary>
        public void Resetvenue_type() => __pbn__venue_type = null;
        [ProtoMember(2)]
        public uint size_x
        {
            get
            {
                return __pbn__size_x ?? 0;
            }
            set
            {
                if (size_x == value)
                    return;
                __pbn__size_x = value;
                IsChanged = true;
                OnPropertyChanged("size_x");
            }
        }

        public bool ShouldSerializesize_x() => __pbn__size_x != null;
        public void Resetsize_x() => __pbn__size_x = null;
        [ProtoMember(3)]
        public uint size_z
        {
            get
            {
                return __pbn__size_z ?? 0;
            }
            set
            {
                if (size_z == value)
                    return;
                __pbn__size_z = value;
                IsChanged = true;
                OnPropertyChanged("size_z");
            }
        }

        public bool ShouldSerializesize_z() => __pbn__size_z != null;
        public void Resetsize_z() => __pbn__size_z = null;
        [ProtoMember(4)]
        public uint price_level
        {
            get
            {
                return __pbn__price_level ?? 0;
            }
            set
            {
                if (price_level == value)
                    return;
                __pbn__price_level = value;
                IsChanged = true;
                OnPropertyChanged("price_level");
            }
        }

        public bool ShouldSerializeprice_level() => __pbn__price_level != null;
        public void Resetprice_level() => __pbn__price_level = null;
        [ProtoMember(5)]
        public uint price_value
        {
            get
            {
                return __pbn__price_value ?? 0;
            }
            set
            {
                if (price_value == value)
                    return;
                __pbn__price_value = value;
                IsChanged = true;
                OnPropertyChanged("price_value");
            }
        }

        public bool ShouldSerializeprice_value() => __pbn__price_value != null;
        public void Resetprice_value() => __pbn__price_value = null;
        [ProtoMember(6)]
        public uint num_bedrooms
        {
            get
            {
                return __pbn__num_bedrooms ?? 0;
            }
            set
            {
                if (num_bedrooms == value)
                    return;
                __pbn__num_bedrooms = value;
                IsChanged = true;
                OnPropertyChanged("num_bedrooms");
            }
        }

        public bool ShouldSerializenum_bedrooms() => __pbn__num_bedrooms != null;
        public void Resetnum_bedrooms() => __pbn__num_bedrooms = null;
        [ProtoMember(7)]
        public uint num_bathrooms
        {
            get
            {
                return __pbn__num_bathrooms ?? 0;
            }
            set
            {
                if (num_bathrooms == value)
                    return;
                __pbn__num_bathrooms = value;
                IsChanged = true;
                OnPropertyChanged("num_bathrooms");
            }
        }

        public bool ShouldSerializenum_bathrooms() => __pbn__num_bathrooms != null;
        public void Resetnum_bathrooms() => __pbn__num_bathrooms = null;
        [ProtoMember(8)]
        public uint architecture_value
        {
            get
            {
                return __pbn__architecture_value ?? 0;
            }
            set
            {
                if (architecture_value == value)
                    return;
                __pbn__architecture_value = value;
                IsChanged = true;
                OnPropertyChanged("architecture_value");
            }
        }

        public bool ShouldSerializearchitecture_value() => __pbn__architecture_value != null;
        public void Resetarchitecture_value() => __pbn__architecture_value = null;
        /// <summary>
        /// The default here is 1, not 0, and the DefaultValue attribute must stay equal to the
        /// getter's fallback.
        /// </summary>
        [ProtoMember(9)]
        [DefaultValue(1u)]
        public uint num_thumbnails
        {
            get
            {
                return __pbn__num_thumbnails ?? 1u;
            }
            set
            {
                // Worked case: on an unset field, setting 1 compares 1 == 1 and returns, so
                // nothing is stored and ShouldSerializenum_thumbnails stays false. Setting 2
                // stores 2, and the field is then written.
                if (num_thumbnails == value)
                    return;
                __pbn__num_thumbnails = value;
                IsChanged = true;
                OnPropertyChanged("num_thumbnails");
            }
        }

        public bool ShouldSerializenum_thumbnails() => __pbn__num_thumbnails != null;
        public void Resetnum_thumbnails() => __pbn__num_thumbnails = null;
        /// <summary>
        /// Tags decide the wire layout, not declaration order: this backing field is declared after
        /// ground_floor_index's, but the property carries tag 10.
        /// </summary>
        [ProtoMember(10)]
        [DefaultValue(0u)]
        public uint front_side
        {
            get
            {
                return __pbn__front_side ?? 0;
            }
            set
            {
                if (front_side == value)
                    return;
                __pbn__front_side = value;
                IsChanged = true;
                OnPropertyChanged("front_side");
            }
        }

        public bool ShouldSerializefront_side() => __pbn__front_side != null;
        public void Resetfront_side() => __pbn__front_side = null;
        [ProtoMember(11)]
        public uint venue_type_stringkey
        {
            get
            {
                return __pbn__venue_type_stringkey ?? 0;
            }
            set
            {
                if (venue_type_stringkey == value)
                    return;
                __pbn__venue_type_stringkey = value;
                IsChanged = true;
                OnPropertyChanged("venue_type_stringkey");
            }
        }

        public bool ShouldSerializevenue_type_stringkey() => __pbn__venue_type_stringkey != null;
        public void Resetvenue_type_stringkey() => __pbn__venue_type_stringkey = null;
        [ProtoMember(12)]
        [DefaultValue(2u)]
        public uint ground_floor_index
        {
            get
            {
                // Unset reads as 2, so after Resetground_floor_index the getter returns 2 rather
                // than 0.
                return __pbn__ground_floor_index ?? 2u;
            }
            set
            {
                if (ground_floor_index == value)
                    return;
                __pbn__ground_floor_index = value;
                IsChanged = true;
                OnPropertyChanged("ground_floor_index");
            }
        }

        public bool ShouldSerializeground_floor_index() => __pbn__ground_floor_index != null;
        public void Resetground_floor_index() => __pbn__ground_floor_index = null;
        /// <summary>
        /// Static Equals compares arrays by reference. Assigning a new array with identical
        /// contents therefore still counts as a change and notifies, while editing elements in
        /// place is not detected.
        /// </summary>
        [ProtoMember(13)]
        public uint[] optional_rule_satisfied_stringkeys
        {
            get
            {
                return _optional_rule_satisfied_stringkeys;
            }
            set
            {
                if (Equals(_optional_rule_satisfied_stringkeys, value))
                    return;
                _optional_rule_satisfied_stringkeys = value;
                IsChanged = true;
                OnPropertyChanged("optional_rule_satisfied_stringkeys");
            }
        }

        /// <summary>
        /// FixedSize writes each element as an 8-byte fixed64 instead of a varint, so changing the
        /// format breaks compatibility with data already written.
        /// </summary>
        [ProtoMember(14, DataFormat = DataFormat.FixedSize)]
        public ulong[] lot_traits
        {
            get
            {
                return _lot_traits;
            }
            set
            {
                if (Equals(_lot_traits, value))
                    return;
                _lot_traits = value;
                IsChanged = true;
                OnPropertyChanged("lot_traits");
            }
        }

        [ProtoMember(15)]
        public uint building_type
        {
            get
            {
                return __pbn__building_type ?? 0;
            }
            set
            {
                if (building_type == value)
                    return;
                __pbn__building_type = value;
                IsChanged = true;
                OnPropertyChanged("building_type");
            }
        }

        public bool ShouldSerializebuilding_type() => __pbn__building_type != null;
        public void Resetbuilding_type() => __pbn__building_type = null;
        [ProtoMember(16)]
        public ulong lot_template_id
        {
            get
            {
                return __pbn__lot_template_id ?? 0;
            }
            set
            {
                if (lot_template_id == value)
                    return;
                __pbn__lot_template_id = value;
                IsChanged = true;
                OnPropertyChanged("lot_template_id");
            }
        }

        public bool ShouldSerializelot_template_id() => __pbn__lot_template_id != null;
        public void Resetlot_template_id() => __pbn__lot_template_id = null;
        /// <summary>
        /// Equals(a, b) is true for two nulls or the same reference and otherwise defers to the
        /// type's own Equals. Edits made inside the nested object do not flag this one.
        /// </summary>
        [ProtoMember(17)]
        public UniversityHousingConfiguration university_housing_configuration
        {
            get
            {
                return _university_housing_configuration;
            }
            set
            {
                if (Equals(_university_housing_configuration, value))
                    return;
                _university_housing_configuration = value;
                IsChanged = true;
                OnPropertyChanged("university_housing_configuration");
            }
        }

        [ProtoMember(18)]
        public uint tile_count
        {
            get
            {
                return __pbn__tile_count ?? 0;
            }
            set
            {
                if (tile_count == value)
                    return;
                __pbn__tile_count = value;
                IsChanged = true;
                OnPropertyChanged("tile_count");
            }
        }

        public bool ShouldSerializetile_count() => __pbn__tile_count != null;
        public void Resettile_count() => __pbn__tile_count = null;
        [ProtoMember(19)]
        public uint unit_count
        {
            get
            {
                return __pbn__unit_count ?? 0;
            }
            set
            {
                if (unit_count == value)
                    return;
                __pbn__unit_count = value;
                IsChanged = true;
                OnPropertyChanged("unit_count");
            }
        }

        public bool ShouldSerializeunit_count() => __pbn__unit_count != null;
        public void Resetunit_count() => __pbn__unit_count = null;
        /// <summary>
        /// Get-only and created at construction, so it is never null and deserialization fills this
        /// existing list; adding or removing items bypasses IsChanged and OnPropertyChanged.
        /// </summary>
        [ProtoMember(20)]
        public List<UnitTraitData> unitTraits { get; } = new List<UnitTraitData>();
    }
}
