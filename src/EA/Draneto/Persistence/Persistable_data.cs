/*
 * Defines protobuf-net message classes for saved world data: a stored position and rotation,
 * fishing candidates, animal likes and dislikes with per-household knowledge, an animal's assigned
 * home, a marketplace sale record, a branding icon, and applied lunar effects. Every class derives
 * from ViewModelBase, so each property setter first checks whether the value differs, then sets
 * IsChanged and raises a property-change notification. Optional scalars live in nullable backing
 * fields, and their ShouldSerialize/Reset pairs let the serializer skip unset fields. Six
 * component classes attach to PersistenceMaster.PersistableData as numbered extension fields
 * through nested Extensions helpers rather than as declared members.
 */
using System.Collections.Generic;
using EA.Draneto.Network;
using EA.Draneto.Persistence;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence {

    #region Message StoredLocation
    /// <summary>
    /// All ten members are optional. Each one can be unset, meaning it is left out of the output,
    /// and an unset member reads as its default (0, or 1 for surface_type).
    /// </summary>
    [ProtoContract()]
    public class StoredLocation : ViewModelBase, IExtensible {
        /// <summary>
        /// Holds fields read from the wire that this contract does not declare, so they are written
        /// back on save. The ref argument lets protobuf-net create the store lazily, only when
        /// createIfMissing is true.
        /// </summary>
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// A null value here means the field was never set (or was reset). That is the state
        /// ShouldSerializex checks to leave field 1 out of the output.
        /// </summary>
        private float? __pbn__x;
        [ProtoMember(1)]
        public float x {
            // An unset field reads as 0f, so callers cannot tell an unset value from an explicit
            // zero through this property. Only ShouldSerializex exposes that difference.
            get => __pbn__x ?? default;
            set {
                // The comparison uses the getter, not the backing field. So assigning 0 to an
                // unset x returns here: the field stays null, is not serialized, and no change is
                // raised.
                if (x == value) {
                    return;
                }

                __pbn__x = value;
                // IsChanged is set before the notification fires, so handlers of the
                // property-change event already see the object marked as changed.
                this.IsChanged = true;
                OnPropertyChanged(nameof(x));
            }
        }

        /// <summary>
        /// protobuf-net finds ShouldSerialize plus the property name by convention and writes field
        /// 1 only when this returns true.
        /// </summary>
        public bool ShouldSerializex() => __pbn__x != null;
        /// <summary>
        /// Puts the field back to unset so it is skipped on save. It raises no notification and
        /// leaves IsChanged as it is. The getter then yields 0.
        /// </summary>
        public void Resetx() => __pbn__x = null;

        private float? __pbn__y;
        [ProtoMember(2)]
        public float y {
            get => __pbn__y ?? default;
            set {
                // Float equality makes NaN unequal to itself. Assigning float.NaN while y already
                // holds NaN passes this check and raises another change every time.
                if (y == value) {
                    return;
                }

                __pbn__y = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(y));
            }
        }

        public bool ShouldSerializey() => __pbn__y != null;
        public void Resety() => __pbn__y = null;

        private float? __pbn__z;
        [ProtoMember(3)]
        public float z {
            get => __pbn__z ?? default;
            set {
                if (z == value) {
                    return;
                }

                __pbn__z = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(z));
            }
        }

        public bool ShouldSerializez() => __pbn__z != null;
        public void Resetz() => __pbn__z = null;

        private float? __pbn__rot_x;
        [ProtoMember(4)]
        public float rot_x {
            get => __pbn__rot_x ?? default;
            set {
                if (rot_x == value) {
                    return;
                }

                __pbn__rot_x = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(rot_x));
            }
        }

        public bool ShouldSerializerot_x() => __pbn__rot_x != null;
        public void Resetrot_x() => __pbn__rot_x = null;

        private float? __pbn__rot_y;
        [ProtoMember(5)]
        public float rot_y {
            get => __pbn__rot_y ?? default;
            set {
                if (rot_y == value) {
                    return;
                }

                __pbn__rot_y = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(rot_y));
            }
        }

        public bool ShouldSerializerot_y() => __pbn__rot_y != null;
        public void Resetrot_y() => __pbn__rot_y = null;

        private float? __pbn__rot_z;
        [ProtoMember(6)]
        public float rot_z {
            get => __pbn__rot_z ?? default;
            set {
                if (rot_z == value) {
                    return;
                }

                __pbn__rot_z = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(rot_z));
            }
        }

        public bool ShouldSerializerot_z() => __pbn__rot_z != null;
        public void Resetrot_z() => __pbn__rot_z = null;

        private float? __pbn__rot_w;
        [ProtoMember(7)]
        public float rot_w {
            get => __pbn__rot_w ?? default;
            set {
                if (rot_w == value) {
                    return;
                }

                __pbn__rot_w = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(rot_w));
            }
        }

        public bool ShouldSerializerot_w() => __pbn__rot_w != null;
        public void Resetrot_w() => __pbn__rot_w = null;

        /// <summary>
        /// The same nullable pattern with int. With level unset, assigning 5 stores 5 and notifies,
        /// but assigning 0 does nothing.
        /// </summary>
        private int? __pbn__level;
        [ProtoMember(8)]
        public int level {
            get => __pbn__level ?? default;
            set {
                if (level == value) {
                    return;
                }

                __pbn__level = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(level));
            }
        }

        public bool ShouldSerializelevel() => __pbn__level != null;
        public void Resetlevel() => __pbn__level = null;

        private uint? __pbn__surface_type;
        /// <summary>
        /// DefaultValue(1u) tells protobuf-net that 1 is this field's implicit value. It matches
        /// the getter's fallback, so readers of an unset field get 1 rather than 0.
        /// </summary>
        [ProtoMember(9), global::System.ComponentModel.DefaultValue(1u)]
        public uint surface_type {
            get => __pbn__surface_type ?? 1u;
            set {
                // Because the getter falls back to 1, assigning 1 to an unset surface_type returns
                // early and the field stays unset. Assigning 0 is stored, marked as a change, and
                // serialized.
                if (surface_type == value) {
                    return;
                }

                __pbn__surface_type = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(surface_type));
            }
        }

        public bool ShouldSerializesurface_type() => __pbn__surface_type != null;
        public void Resetsurface_type() => __pbn__surface_type = null;

        private ulong? __pbn__zone;
        [ProtoMember(10)]
        public ulong zone {
            get => __pbn__zone ?? default;
            set {
                if (zone == value) {
                    return;
                }

                __pbn__zone = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(zone));
            }
        }

        public bool ShouldSerializezone() => __pbn__zone != null;
        public void Resetzone() => __pbn__zone = null;
    }
    #endregion

    #region Message FishingData
    /// <summary>
    /// Has no Reset or ShouldSerialize members. A null array simply writes no entries for field 1.
    /// </summary>
    [ProtoContract()]
    public class FishingData : ViewModelBase, IExtensible {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong[] __pbn__possible_fish_ids;
        /// <summary>
        /// FixedSize writes each id as an 8-byte fixed64 instead of a varint, so every element
        /// costs 8 bytes whatever its magnitude.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong[] possible_fish_ids {
            get => __pbn__possible_fish_ids;
            set {
                // Arrays do not override Equals, so this is a reference check. A new array with
                // the same contents counts as a change. Editing elements of the current array in
                // place raises nothing and leaves IsChanged untouched.
                if (Equals(__pbn__possible_fish_ids, value)) {
                    return;
                }

                __pbn__possible_fish_ids = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(possible_fish_ids));
            }
        }
    }
    #endregion

    #region Message PersistableFishingLocationComponent
    /// <summary>
    /// Carries fishing data as extension field 21065 of PersistableData. It is reached through the
    /// nested Extensions helpers, not through a declared member of that class.
    /// </summary>
    [ProtoContract()]
    public class PersistableFishingLocationComponent : ViewModelBase, IExtensible {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private FishingData __pbn__fishing_data;
        /// <summary>
        /// IsRequired makes protobuf-net treat field 1 as always present when writing, instead of
        /// relying on ShouldSerialize. That is why there is no nullable wrapper or Reset method
        /// here.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public FishingData fishing_data {
            get => __pbn__fishing_data;
            set {
                if (Equals(__pbn__fishing_data, value)) {
                    return;
                }

                __pbn__fishing_data = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(fishing_data));
            }
        }

        /// <summary>
        /// Static helpers that read and write this component on a PersistableData by extension
        /// field number. The number must match between the getter and the setter, and must not
        /// clash with the other components' numbers.
        /// </summary>
        public static class Extensions {
            /// <summary>
            /// Returns null for a null container. Otherwise protobuf-net decodes field 21065 from
            /// the container's extension data into this type, or returns null if that field is
            /// absent.
            /// </summary>
            public static PersistableFishingLocationComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
              => obj == null ? null
              : Extensible.GetValue<PersistableFishingLocationComponent>(obj, 21065);

            /// <summary>
            /// There is no null guard here, so obj must be non-null. AppendValue adds another
            /// occurrence of field 21065 and does not clear earlier ones, so calling it twice
            /// leaves two entries under that number.
            /// </summary>
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableFishingLocationComponent value)
              => Extensible.AppendValue(obj, 21065, value);
        }
    }
    #endregion

    #region Message PersistableAnimalPreferenceComponent
    /// <summary>
    /// Wraps AnimalPreferenceData as extension field 21066 of PersistableData, using the same
    /// get/append pattern as the fishing component.
    /// </summary>
    [ProtoContract()]
    public class PersistableAnimalPreferenceComponent : ViewModelBase, IExtensible {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private AnimalPreferenceData __pbn__preferences_data;
        [ProtoMember(1, IsRequired = true)]
        public AnimalPreferenceData preferences_data {
            get => __pbn__preferences_data;
            set {
                if (Equals(__pbn__preferences_data, value)) {
                    return;
                }

                __pbn__preferences_data = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(preferences_data));
            }
        }

        public static class Extensions {
            public static PersistableAnimalPreferenceComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
              => obj == null ? null
              : Extensible.GetValue<PersistableAnimalPreferenceComponent>(obj, 21066);

            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableAnimalPreferenceComponent value)
              => Extensible.AppendValue(obj, 21066, value);
        }
    }
    #endregion

    #region Message AnimalPreferenceData
    /// <summary>
    /// like_preferences and dislike_preferences use reference equality in their setters, as arrays
    /// do. Field 3 is required. preference_knowledge is a list that is filled in place.
    /// </summary>
    [ProtoContract()]
    public class AnimalPreferenceData : ViewModelBase, IExtensible {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint[] __pbn__like_preferences;
        [ProtoMember(1)]
        public uint[] like_preferences {
            get => __pbn__like_preferences;
            set {
                if (Equals(__pbn__like_preferences, value)) {
                    return;
                }

                __pbn__like_preferences = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(like_preferences));
            }
        }
        private uint[] __pbn__dislike_preferences;
        [ProtoMember(2)]
        public uint[] dislike_preferences {
            get => __pbn__dislike_preferences;
            set {
                if (Equals(__pbn__dislike_preferences, value)) {
                    return;
                }

                __pbn__dislike_preferences = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(dislike_preferences));
            }
        }
        /// <summary>
        /// A required value field has a plain backing field and compares it directly. Assigning 0
        /// to a fresh object returns early, but the 0 is still written because IsRequired forces
        /// the field out.
        /// </summary>
        private uint __pbn__favorite_preference;
        [ProtoMember(3, IsRequired = true)]
        public uint favorite_preference {
            get => __pbn__favorite_preference;
            set {
                if (__pbn__favorite_preference == value) {
                    return;
                }

                __pbn__favorite_preference = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(favorite_preference));
            }
        }
        /// <summary>
        /// Get-only and pre-created, so protobuf-net adds decoded items into this list. Adding or
        /// removing items raises no notification and leaves IsChanged unchanged.
        /// </summary>
        [ProtoMember(4)]
        public List<PreferenceKnowledge> preference_knowledge { get; } = new List<PreferenceKnowledge>();
    }
    #endregion

    #region Message PreferenceKnowledge
    /// <summary>
    /// Pairs a household_id with two tag arrays and timestamps. The id is always written. The tag
    /// arrays are skipped when null, and general_timestamp is skipped while unset.
    /// </summary>
    [ProtoContract()]
    public class PreferenceKnowledge : ViewModelBase, IExtensible {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong __pbn__household_id;
        [ProtoMember(1, IsRequired = true)]
        public ulong household_id {
            get => __pbn__household_id;
            set {
                if (__pbn__household_id == value) {
                    return;
                }

                __pbn__household_id = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(household_id));
            }
        }
        private uint[] __pbn__unknown_tags;
        [ProtoMember(2)]
        public uint[] unknown_tags {
            get => __pbn__unknown_tags;
            set {
                if (Equals(__pbn__unknown_tags, value)) {
                    return;
                }

                __pbn__unknown_tags = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(unknown_tags));
            }
        }
        private uint[] __pbn__known_tags;
        [ProtoMember(3)]
        public uint[] known_tags {
            get => __pbn__known_tags;
            set {
                if (Equals(__pbn__known_tags, value)) {
                    return;
                }

                __pbn__known_tags = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(known_tags));
            }
        }
        /// <summary>
        /// Unlike household_id, this field is optional. It keeps the nullable backing and the
        /// ShouldSerialize/Reset pair, so an unset timestamp reads as 0 and is left out.
        /// </summary>
        private ulong? __pbn__general_timestamp;
        [ProtoMember(4)]
        public ulong general_timestamp {
            get => __pbn__general_timestamp ?? default;
            set {
                if (general_timestamp == value) {
                    return;
                }

                __pbn__general_timestamp = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(general_timestamp));
            }
        }

        public bool ShouldSerializegeneral_timestamp() => __pbn__general_timestamp != null;
        public void Resetgeneral_timestamp() => __pbn__general_timestamp = null;

        /// <summary>
        /// Each list entry is a CategoryKnowledge pairing a tag with a timestamp. Duplicate tags
        /// are not prevented here and would be kept as separate entries.
        /// </summary>
        [ProtoMember(5)]
        public List<CategoryKnowledge> category_timestamp { get; } = new List<CategoryKnowledge>();
    }
    #endregion

    #region Message CategoryKnowledge
    /// <summary>
    /// Both fields are required, so every entry writes its tag and its timestamp, zeros included.
    /// </summary>
    [ProtoContract()]
    public class CategoryKnowledge : ViewModelBase, IExtensible {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint __pbn__category_tag;
        [ProtoMember(1, IsRequired = true)]
        public uint category_tag {
            get => __pbn__category_tag;
            set {
                if (__pbn__category_tag == value) {
                    return;
                }

                __pbn__category_tag = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(category_tag));
            }
        }

        private ulong __pbn__timestamp;
        [ProtoMember(2, IsRequired = true)]
        public ulong timestamp {
            get => __pbn__timestamp;
            set {
                if (__pbn__timestamp == value) {
                    return;
                }

                __pbn__timestamp = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(timestamp));
            }
        }
    }
    #endregion

    #region Message PersistableAnimalObjectComponent
    /// <summary>
    /// Extension field 21067 of PersistableData. Its single optional field reads as 0 while unset.
    /// </summary>
    [ProtoContract()]
    public class PersistableAnimalObjectComponent : ViewModelBase, IExtensible {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__assigned_home_id;
        [ProtoMember(1)]
        public ulong assigned_home_id {
            get => __pbn__assigned_home_id ?? default;
            set {
                if (assigned_home_id == value) {
                    return;
                }

                __pbn__assigned_home_id = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(assigned_home_id));
            }
        }

        public bool ShouldSerializeassigned_home_id() => __pbn__assigned_home_id != null;
        public void Resetassigned_home_id() => __pbn__assigned_home_id = null;

        /// <summary>
        /// Same shape as the other Extensions helpers, bound to field number 21067.
        /// </summary>
        public static class Extensions {
            public static PersistableAnimalObjectComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
              => obj == null ? null
              : Extensible.GetValue<PersistableAnimalObjectComponent>(obj, 21067);

            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableAnimalObjectComponent value)
              => Extensible.AppendValue(obj, 21067, value);
        }
    }
    #endregion

    #region Message PersistableObjectFashionMarketplaceComponent
    /// <summary>
    /// Extension field 21068. It holds a sale record whose numeric fields each follow the optional
    /// pattern, plus a string field with its own equality rule.
    /// </summary>
    [ProtoContract()]
    public class PersistableObjectFashionMarketplaceComponent : ViewModelBase, IExtensible {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint? __pbn__sale_price;
        [ProtoMember(1)]
        public uint sale_price {
            get => __pbn__sale_price ?? default;
            set {
                if (sale_price == value) {
                    return;
                }

                __pbn__sale_price = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(sale_price));
            }
        }

        public bool ShouldSerializesale_price() => __pbn__sale_price != null;
        public void Resetsale_price() => __pbn__sale_price = null;

        private ulong? __pbn__seller_sim_id;
        [ProtoMember(2)]
        public ulong seller_sim_id {
            get => __pbn__seller_sim_id ?? default;
            set {
                if (seller_sim_id == value) {
                    return;
                }

                __pbn__seller_sim_id = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(seller_sim_id));
            }
        }

        public bool ShouldSerializeseller_sim_id() => __pbn__seller_sim_id != null;
        public void Resetseller_sim_id() => __pbn__seller_sim_id = null;

        private string __pbn__buyer_name;
        [ProtoMember(3), global::System.ComponentModel.DefaultValue("")]
        public string buyer_name {
            // An unset name reads as an empty string, which matches DefaultValue(""). Callers
            // never receive null from this getter.
            get => __pbn__buyer_name ?? "";
            set {
                // This compares the raw backing field, not the getter. So assigning "" to an unset
                // name stores "", raises a change, and makes ShouldSerializebuyer_name true.
                // Assigning null afterwards also counts as a change and returns the field to
                // unset.
                if (string.Equals(__pbn__buyer_name, value, global::System.StringComparison.Ordinal)) {
                    return;
                }

                __pbn__buyer_name = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(buyer_name));
            }
        }

        /// <summary>
        /// True as soon as any string has been assigned, even "". This differs from the numeric
        /// fields, where assigning the default leaves the field unset.
        /// </summary>
        public bool ShouldSerializebuyer_name() => __pbn__buyer_name != null;
        public void Resetbuyer_name() => __pbn__buyer_name = null;

        private ulong? __pbn__expiration_timer_time;
        [ProtoMember(4)]
        public ulong expiration_timer_time {
            get => __pbn__expiration_timer_time ?? default;
            set {
                if (expiration_timer_time == value) {
                    return;
                }

                __pbn__expiration_timer_time = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(expiration_timer_time));
            }
        }

        public bool ShouldSerializeexpiration_timer_time() => __pbn__expiration_timer_time != null;
        public void Resetexpiration_timer_time() => __pbn__expiration_timer_time = null;

        private ulong? __pbn__sale_timer_time;
        [ProtoMember(5)]
        public ulong sale_timer_time {
            get => __pbn__sale_timer_time ?? default;
            set {
                if (sale_timer_time == value) {
                    return;
                }

                __pbn__sale_timer_time = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(sale_timer_time));
            }
        }

        public bool ShouldSerializesale_timer_time() => __pbn__sale_timer_time != null;
        public void Resetsale_timer_time() => __pbn__sale_timer_time = null;

        private ulong? __pbn__delivery_timer_time;
        [ProtoMember(6)]
        public ulong delivery_timer_time {
            get => __pbn__delivery_timer_time ?? default;
            set {
                if (delivery_timer_time == value) {
                    return;
                }

                __pbn__delivery_timer_time = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(delivery_timer_time));
            }
        }

        public bool ShouldSerializedelivery_timer_time() => __pbn__delivery_timer_time != null;
        public void Resetdelivery_timer_time() => __pbn__delivery_timer_time = null;

        public static class Extensions {
            public static PersistableObjectFashionMarketplaceComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
              => obj == null ? null
              : Extensible.GetValue<PersistableObjectFashionMarketplaceComponent>(obj, 21068);

            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableObjectFashionMarketplaceComponent value)
              => Extensible.AppendValue(obj, 21068, value);
        }
    }
    #endregion

    #region Message PersistableBrandingIconComponent
    /// <summary>
    /// Extension field 21070. Whether assigning icon counts as a change depends on how ResourceKey
    /// implements Equals. With no override, a new instance with the same values still counts as a
    /// change.
    /// </summary>
    [ProtoContract()]
    public class PersistableBrandingIconComponent : ViewModelBase, IExtensible {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ResourceKey __pbn__icon;
        [ProtoMember(1)]
        public ResourceKey icon {
            get => __pbn__icon;
            set {
                if (Equals(__pbn__icon, value)) {
                    return;
                }

                __pbn__icon = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(icon));
            }
        }

        /// <summary>
        /// The field numbers are not in class order: this class uses 21070, while the lunar tracker
        /// below uses 21069. Each helper hard-codes its own number.
        /// </summary>
        public static class Extensions {
            public static PersistableBrandingIconComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
              => obj == null ? null
              : Extensible.GetValue<PersistableBrandingIconComponent>(obj, 21070);

            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableBrandingIconComponent value)
              => Extensible.AppendValue(obj, 21070, value);
        }
    }
    #endregion

    #region Message PersistableLunarEffectTracker
    /// <summary>
    /// Extension field 21069. It holds only a list of applied effects, so the component's contents
    /// change through list edits rather than setters.
    /// </summary>
    [ProtoContract()]
    public class PersistableLunarEffectTracker : ViewModelBase, IExtensible {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Pre-created and get-only, so decoding appends into it. List edits raise no notification
        /// and leave IsChanged unchanged.
        /// </summary>
        [ProtoMember(1)]
        public List<AppliedLunarEffect> applied_effects { get; } = new List<AppliedLunarEffect>();

        public static class Extensions {
            public static PersistableLunarEffectTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
              => obj == null ? null
              : Extensible.GetValue<PersistableLunarEffectTracker>(obj, 21069);

            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableLunarEffectTracker value)
              => Extensible.AppendValue(obj, 21069, value);
        }
    }
    #endregion

    #region Message AppliedLunarEffect
    /// <summary>
    /// Each list entry is an effect id plus a start time. Both are optional and read as 0 while
    /// unset.
    /// </summary>
    [ProtoContract()]
    public class AppliedLunarEffect : ViewModelBase, IExtensible {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__lunar_effect_id;
        /// <summary>
        /// FixedSize writes the id as an 8-byte fixed64. A reader of this field must use the same
        /// encoding.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong lunar_effect_id {
            get => __pbn__lunar_effect_id ?? default;
            set {
                if (lunar_effect_id == value) {
                    return;
                }

                __pbn__lunar_effect_id = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(lunar_effect_id));
            }
        }

        public bool ShouldSerializelunar_effect_id() => __pbn__lunar_effect_id != null;
        public void Resetlunar_effect_id() => __pbn__lunar_effect_id = null;

        private ulong? __pbn__effect_start_time;
        [ProtoMember(2)]
        public ulong effect_start_time {
            get => __pbn__effect_start_time ?? default;
            set {
                if (effect_start_time == value) {
                    return;
                }

                __pbn__effect_start_time = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(effect_start_time));
            }
        }

        public bool ShouldSerializeeffect_start_time() => __pbn__effect_start_time != null;
        public void Reseteffect_start_time() => __pbn__effect_start_time = null;

    }
    #endregion
}
