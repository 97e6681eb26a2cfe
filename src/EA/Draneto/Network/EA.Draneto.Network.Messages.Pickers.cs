/*
 * Defines protobuf-net message contracts for picker rows and picker payloads; each one is also a
 * bindable view model, because it derives from ViewModelBase. Each class implements IExtensible,
 * so fields on the wire that it does not recognise are kept in an extension object created on
 * first need. Scalar fields are stored in nullable backing fields, which lets "never set" differ
 * from "set to the default value". protobuf-net calls the ShouldSerialize methods to write only
 * the fields that are set, and the Reset methods clear them again. The payload classes hold their
 * rows in getter-only lists, which deserialization fills in place.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.ViewModels;

namespace EA.Draneto.Network {
    /// <summary>
    /// One picker row tied to a sim's outfit. The shared row fields come from the nested base_data
    /// message, and the outfit fields add to them.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class OutfitPickerRowData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        /// <summary>
        /// Holds the unknown fields read off the wire, so that re-serializing the object writes
        /// them back unchanged. It stays null until GetExtensionObject is called with
        /// createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Explicit interface implementation: protobuf-net reaches the extension store through
        /// IExtensible, not through a public member. The ref argument lets Extensible create and
        /// assign the store lazily.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        private PickerBaseRowData _base_data;
        /// <summary>
        /// Tag 1 is marked required in the contract, so peers expect this nested message in every
        /// row. Tag numbers are the wire identity of a field, and renumbering one breaks
        /// compatibility with data already encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public PickerBaseRowData base_data {
            get {
                return _base_data;
            }
            set {
                // object.Equals calls the instance's Equals when both values are non-null, so
                // whether an equal but distinct message counts as a change depends on how
                // PickerBaseRowData defines equality. Assigning null when the field is already
                // null returns early.
                if (object.Equals(_base_data, value)) { return; }
                _base_data = value;

                // Sets the dirty flag before raising the notification, so a handler that reads
                // IsChanged already sees true. Both calls run only for a real change, never for a
                // repeated assignment.
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(base_data));
            }
        }

        private ulong? __pbn__outfit_sim_id;
        /// <summary>
        /// FixedSize encodes the id as fixed64, which always takes 8 bytes. A varint would need 10
        /// bytes for ids with the top bit set and 1 byte for small values such as 5.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong outfit_sim_id {
            get {
                // An unset field reads as 0, so a reader cannot tell "absent" from "zero" through
                // this property. Use ShouldSerializeoutfit_sim_id for that.
                return __pbn__outfit_sim_id.GetValueOrDefault();
            }
            set {
                // The comparison is against the getter, not the backing field. Assigning 0 to an
                // unset field therefore returns here, leaves the backing field null and keeps the
                // field off the wire.
                if (outfit_sim_id == value) { return; }
                __pbn__outfit_sim_id = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(outfit_sim_id));
            }
        }
        /// <summary>
        /// protobuf-net finds this method by its ShouldSerialize-plus-member-name pattern and
        /// writes tag 2 only when it returns true, that is, once a non-default value has been
        /// assigned.
        /// </summary>
        public bool ShouldSerializeoutfit_sim_id() => __pbn__outfit_sim_id != null;
        /// <summary>
        /// Clears the field back to "unset" by going straight to the backing field. It neither sets
        /// IsChanged nor raises OnPropertyChanged, so bound views keep showing the old value until
        /// something else refreshes them.
        /// </summary>
        public void Resetoutfit_sim_id() => __pbn__outfit_sim_id = null;

        private uint? __pbn__outfit_category;
        /// <summary>
        /// Plain varint encoding: values below 128 take one byte. An unset category reads as 0,
        /// like an unset index.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public uint outfit_category {
            get {
                return __pbn__outfit_category.GetValueOrDefault();
            }
            set {
                if (outfit_category == value) { return; }
                __pbn__outfit_category = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(outfit_category));
            }
        }
        public bool ShouldSerializeoutfit_category() => __pbn__outfit_category != null;
        public void Resetoutfit_category() => __pbn__outfit_category = null;

        private uint? __pbn__outfit_index;
        /// <summary>
        /// Same presence rules as outfit_category: assigning 0 to an unset index is ignored, and
        /// the tag is then not written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public uint outfit_index {
            get {
                return __pbn__outfit_index.GetValueOrDefault();
            }
            set {
                if (outfit_index == value) { return; }
                __pbn__outfit_index = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(outfit_index));
            }
        }
        public bool ShouldSerializeoutfit_index() => __pbn__outfit_index != null;
        public void Resetoutfit_index() => __pbn__outfit_index = null;

    }

    /// <summary>
    /// A purchasable row. The nested base_data is the shared row part, and the other fields carry
    /// the item id, counts, tags and pricing.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class PurchasePickerRowData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        private PickerBaseRowData _base_data;
        /// <summary>
        /// Required in the contract just as in the outfit rows, so every purchase row is expected
        /// to carry its base row data.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public PickerBaseRowData base_data {
            get {
                return _base_data;
            }
            set {
                if (object.Equals(_base_data, value)) { return; }
                _base_data = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(base_data));
            }
        }

        private ulong? __pbn__def_id;
        /// <summary>
        /// Unlike object_id, this id uses the default varint encoding, so small ids are short on
        /// the wire but ids with the high bit set grow to 10 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public ulong def_id {
            get {
                return __pbn__def_id.GetValueOrDefault();
            }
            set {
                if (def_id == value) { return; }
                __pbn__def_id = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(def_id));
            }
        }
        public bool ShouldSerializedef_id() => __pbn__def_id != null;
        public void Resetdef_id() => __pbn__def_id = null;

        private uint? __pbn__num_owned;
        /// <summary>
        /// An unset count reads as 0, the same as an explicit zero. ShouldSerializenum_owned is the
        /// only way to tell the two apart.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public uint num_owned {
            get {
                return __pbn__num_owned.GetValueOrDefault();
            }
            set {
                if (num_owned == value) { return; }
                __pbn__num_owned = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(num_owned));
            }
        }
        public bool ShouldSerializenum_owned() => __pbn__num_owned != null;
        public void Resetnum_owned() => __pbn__num_owned = null;

        private uint[] _tag_list;
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public uint[] tag_list {
            get {
                return _tag_list;
            }
            set {
                // Arrays compare by reference here. A new array with the same contents counts as a
                // change and raises notification, while writing into the current array's elements
                // changes nothing and raises nothing.
                if (object.Equals(_tag_list, value)) { return; }
                _tag_list = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(tag_list));
            }
        }

        private int? __pbn__num_available;
        [global::ProtoBuf.ProtoMemberAttribute(5)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int num_available {
            get {
                // If -1 were set explicitly and serialized as an int32 varint, it would take 10
                // bytes, because negative int32 values are sign-extended to 64 bits on the wire.
                return __pbn__num_available ?? -1;
            }
            set {
                // Example: the field is unset (reads -1). Assigning 3 stores 3 and raises a
                // change; assigning -1 afterwards stores -1 as an explicit value, and
                // ShouldSerialize keeps returning true until Resetnum_available is called.
                if (num_available == value) { return; }
                __pbn__num_available = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(num_available));
            }
        }
        public bool ShouldSerializenum_available() => __pbn__num_available != null;
        public void Resetnum_available() => __pbn__num_available = null;

        private ulong? __pbn__object_id;
        /// <summary>
        /// Stored as fixed64, always 8 bytes, unlike def_id.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong object_id {
            get {
                return __pbn__object_id.GetValueOrDefault();
            }
            set {
                if (object_id == value) { return; }
                __pbn__object_id = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(object_id));
            }
        }
        public bool ShouldSerializeobject_id() => __pbn__object_id != null;
        public void Resetobject_id() => __pbn__object_id = null;

        private int? __pbn__custom_price;
        [global::ProtoBuf.ProtoMemberAttribute(7)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int custom_price {
            get {
                return __pbn__custom_price ?? -1;
            }
            set {
                if (custom_price == value) { return; }
                __pbn__custom_price = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(custom_price));
            }
        }
        public bool ShouldSerializecustom_price() => __pbn__custom_price != null;
        public void Resetcustom_price() => __pbn__custom_price = null;

        private bool? __pbn__is_discounted;
        [global::ProtoBuf.ProtoMemberAttribute(8)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool is_discounted {
            get {
                return __pbn__is_discounted ?? false;
            }
            set {
                if (is_discounted == value) { return; }
                __pbn__is_discounted = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(is_discounted));
            }
        }
        public bool ShouldSerializeis_discounted() => __pbn__is_discounted != null;
        public void Resetis_discounted() => __pbn__is_discounted = null;

        private int? __pbn__prediscounted_price;
        [global::ProtoBuf.ProtoMemberAttribute(9)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int prediscounted_price {
            get {
                return __pbn__prediscounted_price ?? -1;
            }
            set {
                if (prediscounted_price == value) { return; }
                __pbn__prediscounted_price = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(prediscounted_price));
            }
        }
        public bool ShouldSerializeprediscounted_price() => __pbn__prediscounted_price != null;
        public void Resetprediscounted_price() => __pbn__prediscounted_price = null;

        private LocalizedString _fashion_trend;
        [global::ProtoBuf.ProtoMemberAttribute(10)]
        public LocalizedString fashion_trend {
            get {
                return _fashion_trend;
            }
            set {
                // A nested message with no presence helper: null means absent, and protobuf-net
                // skips null members when writing.
                if (object.Equals(_fashion_trend, value)) { return; }
                _fashion_trend = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(fashion_trend));
            }
        }
    }

    /// <summary>
    /// A picker row that pairs the shared base_data with one nested lot description. It has no
    /// scalar fields, so presence is simply null or non-null.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class LotPickerRowData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        private PickerBaseRowData _base_data;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public PickerBaseRowData base_data {
            get {
                return _base_data;
            }
            set {
                if (object.Equals(_base_data, value)) { return; }
                _base_data = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(base_data));
            }
        }

        private LotInfoItem _lot_info_item;
        /// <summary>
        /// Optional nested message. A null value means the row carries no lot info, and the field
        /// is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public LotInfoItem lot_info_item {
            get {
                return _lot_info_item;
            }
            set {
                if (object.Equals(_lot_info_item, value)) { return; }
                _lot_info_item = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(lot_info_item));
            }
        }

    }

    /// <summary>
    /// A row describing one customer job. Every field here is optional, including base_data, so
    /// consumers must handle a null base row.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class OddJobPickerRowData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        private PickerBaseRowData _base_data;
        /// <summary>
        /// Unlike the outfit, purchase and lot rows, tag 1 is not marked required here.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public PickerBaseRowData base_data {
            get {
                return _base_data;
            }
            set {
                if (object.Equals(_base_data, value)) { return; }
                _base_data = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(base_data));
            }
        }

        private ulong? __pbn__customer_id;
        /// <summary>
        /// Varint encoded, and 0 when unset. Assigning 0 to an unset id is ignored by the setter
        /// and leaves it unset.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public ulong customer_id {
            get {
                return __pbn__customer_id.GetValueOrDefault();
            }
            set {
                if (customer_id == value) { return; }
                __pbn__customer_id = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(customer_id));
            }
        }
        public bool ShouldSerializecustomer_id() => __pbn__customer_id != null;
        public void Resetcustomer_id() => __pbn__customer_id = null;

        private LocalizedString _customer_description;
        /// <summary>
        /// Each of the LocalizedString and IconInfo fields that follow behaves the same way: stored
        /// by reference, changed only when object.Equals reports a difference, and omitted from the
        /// wire while null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public LocalizedString customer_description {
            get {
                return _customer_description;
            }
            set {
                if (object.Equals(_customer_description, value)) { return; }
                _customer_description = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(customer_description));
            }
        }

        private LocalizedString _tip_title;
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public LocalizedString tip_title {
            get {
                return _tip_title;
            }
            set {
                if (object.Equals(_tip_title, value)) { return; }
                _tip_title = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(tip_title));
            }
        }

        private IconInfo _tip_icon;
        /// <summary>
        /// Icon messages for the tip and the customer each have their own tag (5, 6 and 7), so any
        /// of them can be sent without the others.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5)]
        public IconInfo tip_icon {
            get {
                return _tip_icon;
            }
            set {
                if (object.Equals(_tip_icon, value)) { return; }
                _tip_icon = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(tip_icon));
            }
        }

        private IconInfo _customer_thumbnail_override;
        [global::ProtoBuf.ProtoMemberAttribute(6)]
        public IconInfo customer_thumbnail_override {
            get {
                return _customer_thumbnail_override;
            }
            set {
                if (object.Equals(_customer_thumbnail_override, value)) { return; }
                _customer_thumbnail_override = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(customer_thumbnail_override));
            }
        }

        private IconInfo _customer_background;
        [global::ProtoBuf.ProtoMemberAttribute(7)]
        public IconInfo customer_background {
            get {
                return _customer_background;
            }
            set {
                if (object.Equals(_customer_background, value)) { return; }
                _customer_background = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(customer_background));
            }
        }

        private LocalizedString _customer_name;
        [global::ProtoBuf.ProtoMemberAttribute(8)]
        public LocalizedString customer_name {
            get {
                return _customer_name;
            }
            set {
                if (object.Equals(_customer_name, value)) { return; }
                _customer_name = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(customer_name));
            }
        }

    }

    /// <summary>
    /// The payload for a whole customer-job picker: its rows plus settings that apply to the entire
    /// picker.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class OddJobPickerData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        /// <summary>
        /// Getter-only and created once, so the list instance never changes. protobuf-net appends
        /// decoded rows to it, and adding or removing rows does not touch IsChanged and raises no
        /// property notification.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<OddJobPickerRowData> row_data { get; } = new global::System.Collections.Generic.List<OddJobPickerRowData>();


        private uint? __pbn__star_ranking;
        /// <summary>
        /// Varint encoded, and 0 when unset. Whether it is displayed is decided separately by
        /// hide_star_rating.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public uint star_ranking {
            get {
                return __pbn__star_ranking.GetValueOrDefault();
            }
            set {
                if (star_ranking == value) { return; }
                __pbn__star_ranking = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(star_ranking));
            }
        }
        public bool ShouldSerializestar_ranking() => __pbn__star_ranking != null;
        public void Resetstar_ranking() => __pbn__star_ranking = null;

        private ResourceKey _picker_background;
        /// <summary>
        /// A nested resource reference. It is absent while null and compared through object.Equals
        /// like the other message fields.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public ResourceKey picker_background {
            get {
                return _picker_background;
            }
            set {
                if (object.Equals(_picker_background, value)) { return; }
                _picker_background = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(picker_background));
            }
        }

        private bool? __pbn__hide_star_rating;
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public bool hide_star_rating {
            // Unset reads as false, so the rating stays visible unless a peer sends true
            // explicitly.
            get {
                return __pbn__hide_star_rating.GetValueOrDefault();
            }
            set {
                if (hide_star_rating == value) { return; }
                __pbn__hide_star_rating = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(hide_star_rating));
            }
        }
        public bool ShouldSerializehide_star_rating() => __pbn__hide_star_rating != null;
        public void Resethide_star_rating() => __pbn__hide_star_rating = null;

    }

    /// <summary>
    /// The payload for a recipe picker: column definitions, rows and display switches. The rows and
    /// columns travel as separate repeated fields.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class RecipePickerData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        /// <summary>
        /// Like row_data, this list is fixed at construction and filled in place, so editing it
        /// bypasses change tracking.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<PickerColumn> column_list { get; } = new global::System.Collections.Generic.List<PickerColumn>();

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public global::System.Collections.Generic.List<RecipePickerRowData> row_data { get; } = new global::System.Collections.Generic.List<RecipePickerRowData>();

        private ulong? __pbn__skill_id;
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public ulong skill_id {
            get {
                return __pbn__skill_id.GetValueOrDefault();
            }
            set {
                if (skill_id == value) { return; }
                __pbn__skill_id = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(skill_id));
            }
        }
        public bool ShouldSerializeskill_id() => __pbn__skill_id != null;
        public void Resetskill_id() => __pbn__skill_id = null;

        private uint[] _column_sort_list;
        /// <summary>
        /// A plain uint array compared by reference in the setter. Replace the whole array to make
        /// the change notify listeners.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public uint[] column_sort_list {
            get {
                return _column_sort_list;
            }
            set {
                if (object.Equals(_column_sort_list, value)) { return; }
                _column_sort_list = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(column_sort_list));
            }
        }

        private bool? __pbn__display_ingredient_check;
        [global::ProtoBuf.ProtoMemberAttribute(5)]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool display_ingredient_check {
            get {
                return __pbn__display_ingredient_check ?? true;
            }
            set {
                if (display_ingredient_check == value) { return; }
                __pbn__display_ingredient_check = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(display_ingredient_check));
            }
        }
        public bool ShouldSerializedisplay_ingredient_check() => __pbn__display_ingredient_check != null;
        public void Resetdisplay_ingredient_check() => __pbn__display_ingredient_check = null;

        private bool? __pbn__display_funds;
        [global::ProtoBuf.ProtoMemberAttribute(6)]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool display_funds {
            get {
                return __pbn__display_funds ?? true;
            }
            set {
                if (display_funds == value) { return; }
                __pbn__display_funds = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(display_funds));
            }
        }
        public bool ShouldSerializedisplay_funds() => __pbn__display_funds != null;
        public void Resetdisplay_funds() => __pbn__display_funds = null;

        private bool? __pbn__display_prepped_ingredient_check;
        [global::ProtoBuf.ProtoMemberAttribute(7)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool display_prepped_ingredient_check {
            get {
                return __pbn__display_prepped_ingredient_check ?? false;
            }
            set {
                if (display_prepped_ingredient_check == value) { return; }
                __pbn__display_prepped_ingredient_check = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(display_prepped_ingredient_check));
            }
        }
        public bool ShouldSerializedisplay_prepped_ingredient_check() => __pbn__display_prepped_ingredient_check != null;
        public void Resetdisplay_prepped_ingredient_check() => __pbn__display_prepped_ingredient_check = null;

    }

    /// <summary>
    /// The payload for a sim picker: rows, a layout column count, a cell type and display flags,
    /// plus an optional nested club building message.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SimPickerData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        /// <summary>
        /// Filled in place by deserialization. Row edits are not reported through
        /// OnPropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<SimPickerRowData> row_data { get; } = new global::System.Collections.Generic.List<SimPickerRowData>();

        private bool? __pbn__should_show_names;
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool should_show_names {
            get {
                return __pbn__should_show_names ?? true;
            }
            set {
                if (should_show_names == value) { return; }
                __pbn__should_show_names = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(should_show_names));
            }
        }
        public bool ShouldSerializeshould_show_names() => __pbn__should_show_names != null;
        public void Resetshould_show_names() => __pbn__should_show_names = null;

        private ClubBuildingInfo _club_building_info;
        /// <summary>
        /// Optional nested message. It stays null, and is not written, unless a value is assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public ClubBuildingInfo club_building_info {
            get {
                return _club_building_info;
            }
            set {
                if (object.Equals(_club_building_info, value)) { return; }
                _club_building_info = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(club_building_info));
            }
        }

        private uint[] _rel_bit_collection_ids;
        /// <summary>
        /// Tags jump from 3 to 11 here; the numbers must match peers exactly, whatever order the
        /// members appear in.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(11)]
        public uint[] rel_bit_collection_ids {
            get {
                return _rel_bit_collection_ids;
            }
            set {
                if (object.Equals(_rel_bit_collection_ids, value)) { return; }
                _rel_bit_collection_ids = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(rel_bit_collection_ids));
            }
        }

        private uint? __pbn__column_count;
        [global::ProtoBuf.ProtoMemberAttribute(12)]
        [global::System.ComponentModel.DefaultValue(((uint)(3)))]
        public uint column_count {
            get {
                // The U suffix keeps the fallback a uint, so the ?? expression has the property's
                // type without a cast.
                return __pbn__column_count ?? 3U;
            }
            set {
                if (column_count == value) { return; }
                __pbn__column_count = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(column_count));
            }
        }
        public bool ShouldSerializecolumn_count() => __pbn__column_count != null;
        public void Resetcolumn_count() => __pbn__column_count = null;

        private uint? __pbn__cell_type;
        [global::ProtoBuf.ProtoMemberAttribute(13)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint cell_type {
            get {
                return __pbn__cell_type.GetValueOrDefault();
            }
            set {
                if (cell_type == value) { return; }
                __pbn__cell_type = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(cell_type));
            }
        }
        public bool ShouldSerializecell_type() => __pbn__cell_type != null;
        public void Resetcell_type() => __pbn__cell_type = null;

        private bool? __pbn__display_filter;
        [global::ProtoBuf.ProtoMemberAttribute(14)]
        public bool display_filter {
            // Unset reads as false. An explicit false is still written once assigned after a true,
            // until Resetdisplay_filter is called.
            get {
                return __pbn__display_filter.GetValueOrDefault();
            }
            set {
                if (display_filter == value) { return; }
                __pbn__display_filter = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(display_filter));
            }
        }
        public bool ShouldSerializedisplay_filter() => __pbn__display_filter != null;
        public void Resetdisplay_filter() => __pbn__display_filter = null;

    }

    /// <summary>
    /// The payload for an object picker: just its rows and a column count.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class ObjectPickerData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        /// <summary>
        /// Like the other row lists, it is fixed at construction and filled in place during
        /// deserialization.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<ObjectPickerRowData> row_data { get; } = new global::System.Collections.Generic.List<ObjectPickerRowData>();

        private uint? __pbn__num_columns;
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public uint num_columns {
            get {
                // Unlike SimPickerData.column_count, there is no default of 3 here: an unset value
                // reads as 0, and the code leaves it to readers to decide what zero columns means.
                return __pbn__num_columns.GetValueOrDefault();
            }
            set {
                if (num_columns == value) { return; }
                __pbn__num_columns = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(num_columns));
            }
        }
        /// <summary>
        /// Returns true only after a non-zero value has been stored, because assigning 0 to an
        /// unset field never reaches the backing field.
        /// </summary>
        public bool ShouldSerializenum_columns() => __pbn__num_columns != null;
        public void Resetnum_columns() => __pbn__num_columns = null;

    }
}
