/*
 * Defines the main picker dialog message and its filter groups as protobuf-net contracts, and each
 * class doubles as a view model with change notification. The picker type and title are required
 * members with no presence tracking. Every other scalar uses a nullable backing field whose null
 * state means absent, exposed through paired ShouldSerialize and Reset methods. Nested data
 * objects for recipes, sims, objects, outfits, purchases, lots, dropdowns and odd jobs are plain
 * references that stay null until assigned or read. Rows and filter groups are read-only lists
 * filled in place. Setters store only on a real change, then set IsChanged and raise a
 * notification.
 */
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using EA.Draneto.Network;

namespace EA.Draneto.Network
{
    /// <summary>
    /// One picker dialog: its type, title, owner and target sim ids, selection limits, display
    /// options, rows, filter groups and per-kind data objects. No member here uses numbers 5 and 9,
    /// so input carrying them is kept in the extension data.
    /// </summary>
    [ProtoContract()]
    public class UiDialogPicker : SolneNia.ViewModels.ViewModelBase, ProtoBuf.IExtensible
    {
        /// <summary>
        /// Receives unknown fields on read so they can be written back out. It stays null until
        /// first needed.
        /// </summary>
        private ProtoBuf.IExtension __pbn__extensionData;

        /// <summary>
        /// Hands the field by reference so that protobuf-net can create it lazily when
        /// createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Starts as RECIPE because ObjectPickerType has no member with value zero, so a new object
        /// holds a named member before anything is assigned.
        /// </summary>
        private UiDialogPicker.ObjectPickerType _type = UiDialogPicker.ObjectPickerType.RECIPE;

        /// <summary>
        /// IsRequired makes protobuf-net write this member even when it still holds its initial
        /// value. There is no ShouldSerialize or Reset pair for it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UiDialogPicker.ObjectPickerType type
        {
            get { return _type; }
            set
            {
                if (_type != value)
                {
                    _type = value;
                    IsChanged = true;
                    OnPropertyChanged("type");
                }
            }
        }

        LocalizedString _title = default(LocalizedString);

        /// <summary>
        /// Required member 2. The backing field starts null and has no presence pair, so it is
        /// absent only while nothing has been assigned or read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LocalizedString title
        {
            get { return _title; }
            set
            {
                if (!Equals(_title, value))
                {
                    _title = value;
                    IsChanged = true;
                    OnPropertyChanged("title");
                }
            }
        }

        /// <summary>
        /// The nullable lets an id that was never set, which reads as 0, be told apart through
        /// ShouldSerializeowner_sim_id from a 0 stored after a different value.
        /// </summary>
        ulong? __pbn__owner_sim_id;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"owner_sim_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong owner_sim_id
        {
            get { return __pbn__owner_sim_id.GetValueOrDefault(); }
            set
            {
                // For example, on a new object assigning 0 equals the getter's 0 and is ignored,
                // while assigning 42 stores it and makes member 3 serializable.
                if (owner_sim_id != value)
                {
                    __pbn__owner_sim_id = value;
                    IsChanged = true;
                    OnPropertyChanged("owner_sim_id");
                }
            }
        }

        public bool ShouldSerializeowner_sim_id() { return __pbn__owner_sim_id != null; }
        public void Resetowner_sim_id() { __pbn__owner_sim_id = default(ulong?); }

        ulong? __pbn__target_sim_id;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"target_sim_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong target_sim_id
        {
            get { return __pbn__target_sim_id.GetValueOrDefault(); }
            set
            {
                if (target_sim_id != value)
                {
                    __pbn__target_sim_id = value;
                    IsChanged = true;
                    OnPropertyChanged("target_sim_id");
                }
            }
        }

        public bool ShouldSerializetarget_sim_id() { return __pbn__target_sim_id != null; }
        public void Resettarget_sim_id() { __pbn__target_sim_id = default(ulong?); }

        /// <summary>
        /// A nested message reference that is null until set, and protobuf-net omits a null nested
        /// member. The setter's object.Equals uses RecipePickerData's own Equals, so replacing it
        /// with an equal instance raises nothing.
        /// </summary>
        RecipePickerData _recipe_picker_data = default(RecipePickerData);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"recipe_picker_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RecipePickerData recipe_picker_data
        {
            get { return _recipe_picker_data; }
            set
            {
                if (!Equals(_recipe_picker_data, value))
                {
                    _recipe_picker_data = value;
                    IsChanged = true;
                    OnPropertyChanged("recipe_picker_data");
                }
            }
        }

        /// <summary>
        /// Follows the same nullable-reference pattern as recipe_picker_data, here for member 7.
        /// </summary>
        SimPickerData _sim_picker_data = default(SimPickerData);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"sim_picker_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SimPickerData sim_picker_data
        {
            get { return _sim_picker_data; }
            set
            {
                if (!Equals(_sim_picker_data, value))
                {
                    _sim_picker_data = value;
                    IsChanged = true;
                    OnPropertyChanged("sim_picker_data");
                }
            }
        }

        ObjectPickerData _object_picker_data = default(ObjectPickerData);

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"object_picker_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ObjectPickerData object_picker_data
        {
            get { return _object_picker_data; }
            set
            {
                if (!Equals(_object_picker_data, value))
                {
                    _object_picker_data = value;
                    IsChanged = true;
                    OnPropertyChanged("object_picker_data");
                }
            }
        }

        /// <summary>
        /// Member 10 comes straight after member 8; no member of this class uses number 9.
        /// </summary>
        OutfitPickerData _outfit_picker_data = default(OutfitPickerData);

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"outfit_picker_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public OutfitPickerData outfit_picker_data
        {
            get { return _outfit_picker_data; }
            set
            {
                if (!Equals(_outfit_picker_data, value))
                {
                    _outfit_picker_data = value;
                    IsChanged = true;
                    OnPropertyChanged("outfit_picker_data");
                }
            }
        }

        /// <summary>
        /// Upper selection count at member 11, read as 0 and not written while unset. It pairs with
        /// min_selectable at member 18, and nothing in this class keeps the two in order.
        /// </summary>
        uint? __pbn__max_selectable;

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"max_selectable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint max_selectable
        {
            get { return __pbn__max_selectable.GetValueOrDefault(); }
            set
            {
                if (max_selectable != value)
                {
                    __pbn__max_selectable = value;
                    IsChanged = true;
                    OnPropertyChanged("max_selectable");
                }
            }
        }

        public bool ShouldSerializemax_selectable() { return __pbn__max_selectable != null; }
        public void Resetmax_selectable() { __pbn__max_selectable = default(uint?); }

        /// <summary>
        /// The property and wire name say shop while the type is PurchasePickerData. In binary
        /// protobuf the member number 12, not the name, identifies the field.
        /// </summary>
        PurchasePickerData _shop_picker_data = default(PurchasePickerData);

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"shop_picker_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PurchasePickerData shop_picker_data
        {
            get { return _shop_picker_data; }
            set
            {
                if (!Equals(_shop_picker_data, value))
                {
                    _shop_picker_data = value;
                    IsChanged = true;
                    OnPropertyChanged("shop_picker_data");
                }
            }
        }

        LotPickerData _lot_picker_data = default(LotPickerData);

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"lot_picker_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LotPickerData lot_picker_data
        {
            get { return _lot_picker_data; }
            set
            {
                if (!Equals(_lot_picker_data, value))
                {
                    _lot_picker_data = value;
                    IsChanged = true;
                    OnPropertyChanged("lot_picker_data");
                }
            }
        }

        bool? __pbn__is_sortable;

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"is_sortable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public bool is_sortable
        {
            // The ?? false form gives the same result as GetValueOrDefault on the other flags.
            get { return __pbn__is_sortable ?? false; }
            set
            {
                if (is_sortable != value)
                {
                    __pbn__is_sortable = value;
                    IsChanged = true;
                    OnPropertyChanged("is_sortable");
                }
            }
        }

        public bool ShouldSerializeis_sortable() { return __pbn__is_sortable != null; }
        public void Resetis_sortable() { __pbn__is_sortable = default(bool?); }

        bool? __pbn__hide_row_description;

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"hide_row_description", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool hide_row_description
        {
            get { return __pbn__hide_row_description ?? false; }
            set
            {
                if (hide_row_description != value)
                {
                    __pbn__hide_row_description = value;
                    IsChanged = true;
                    OnPropertyChanged("hide_row_description");
                }
            }
        }

        public bool ShouldSerializehide_row_description() { return __pbn__hide_row_description != null; }
        public void Resethide_row_description() { __pbn__hide_row_description = default(bool?); }

        bool? __pbn__use_dropdown_filter;

        /// <summary>
        /// A bool on this class, while PickerFilterDataList has a uint member with the same name.
        /// Both travel as varints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"use_dropdown_filter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public bool use_dropdown_filter
        {
            get { return __pbn__use_dropdown_filter.GetValueOrDefault(); }
            set
            {
                if (use_dropdown_filter != value)
                {
                    __pbn__use_dropdown_filter = value;
                    IsChanged = true;
                    OnPropertyChanged("use_dropdown_filter");
                }
            }
        }

        public bool ShouldSerializeuse_dropdown_filter() { return __pbn__use_dropdown_filter != null; }
        public void Resetuse_dropdown_filter() { __pbn__use_dropdown_filter = default(bool?); }

        /// <summary>
        /// Rows shown in the dialog. The list is readonly and filled in place by the serializer, so
        /// callers add and clear items instead of assigning a list, and changes to it raise no
        /// notification.
        /// </summary>
        readonly List<PickerBaseRowData> _row_picker_data = new List<PickerBaseRowData>();

        [global::ProtoBuf.ProtoMember(17, Name = @"row_picker_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PickerBaseRowData> row_picker_data
        {
            get { return _row_picker_data;}
        }

        uint? __pbn__min_selectable;

        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"min_selectable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint min_selectable
        {
            get { return __pbn__min_selectable.GetValueOrDefault(); }
            set
            {
                if (min_selectable != value)
                {
                    __pbn__min_selectable = value;
                    IsChanged = true;
                    OnPropertyChanged("min_selectable");
                }
            }
        }

        public bool ShouldSerializemin_selectable() { return __pbn__min_selectable != null; }
        public void Resetmin_selectable() { __pbn__min_selectable = default(uint?); }

        /// <summary>
        /// One entry per filter group. Each PickerFilterDataList carries its own filters and
        /// category options.
        /// </summary>
        readonly List<PickerFilterDataList> _filter_data = new List<PickerFilterDataList>();

        [global::ProtoBuf.ProtoMember(19, Name = @"filter_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PickerFilterDataList> filter_data
        {
            get { return _filter_data;}
        }

        DropdownPickerData _dropdown_picker_data = default(DropdownPickerData);

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"dropdown_picker_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DropdownPickerData dropdown_picker_data
        {
            get { return _dropdown_picker_data; }
            set
            {
                if (!Equals(_dropdown_picker_data, value))
                {
                    _dropdown_picker_data = value;
                    IsChanged = true;
                    OnPropertyChanged("dropdown_picker_data");
                }
            }
        }

        /// <summary>
        /// DescriptionDisplay starts at 1 and has no zero member. An unset field reads as DEFAULT,
        /// which is 1.
        /// </summary>
        UiDialogPicker.DescriptionDisplay? __pbn__description_display;

        [global::ProtoBuf.ProtoContract()]
        public enum DescriptionDisplay
        {
            DEFAULT = 1,

            NO_DESCRIPTION = 2,

            FULL_DESCRIPTION = 3
        }

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"description_display", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(UiDialogPicker.DescriptionDisplay.DEFAULT)]
        public UiDialogPicker.DescriptionDisplay description_display
        {
            // For example, with the field unset, assigning DEFAULT is ignored and the field stays
            // absent. Assigning NO_DESCRIPTION stores 2, and it is written as member 21.
            get { return __pbn__description_display ?? UiDialogPicker.DescriptionDisplay.DEFAULT; }
            set
            {
                if (description_display != value)
                {
                    __pbn__description_display = value;
                    IsChanged = true;
                    OnPropertyChanged("description_display");
                }
            }
        }

        public bool ShouldSerializedescription_display() { return __pbn__description_display != null; }
        /// <summary>
        /// Clears the stored value with no notification, so bound views are not told that the
        /// getter has fallen back to DEFAULT.
        /// </summary>
        public void Resetdescription_display() { __pbn__description_display = default(UiDialogPicker.DescriptionDisplay?); }

        /// <summary>
        /// Another nullable nested reference, member 22, compared with OddJobPickerData's Equals
        /// before storing.
        /// </summary>
        OddJobPickerData _odd_job_picker_data = default(OddJobPickerData);

        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"odd_job_picker_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public OddJobPickerData odd_job_picker_data
        {
            get { return _odd_job_picker_data; }
            set
            {
                if (!Equals(_odd_job_picker_data, value))
                {
                    _odd_job_picker_data = value;
                    IsChanged = true;
                    OnPropertyChanged("odd_job_picker_data");
                }
            }
        }

        /// <summary>
        /// Reads as 0 while unset. Only ShouldSerializecontrol_id_type distinguishes an explicitly
        /// stored 0.
        /// </summary>
        uint? __pbn__control_id_type;

        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"control_id_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint control_id_type
        {
            get { return __pbn__control_id_type.GetValueOrDefault(); }
            set
            {
                if (control_id_type != value)
                {
                    __pbn__control_id_type = value;
                    IsChanged = true;
                    OnPropertyChanged("control_id_type");
                }
            }
        }

        public bool ShouldSerializecontrol_id_type() { return __pbn__control_id_type != null; }
        public void Resetcontrol_id_type() { __pbn__control_id_type = default(uint?); }

        /// <summary>
        /// As with the other uint members, 0 is both the unset reading and a storable value. Only a
        /// change from a non-zero value makes an explicit 0 present.
        /// </summary>
        uint? __pbn__current_selected;

        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"current_selected", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint current_selected
        {
            get { return __pbn__current_selected.GetValueOrDefault(); }
            set
            {
                if (current_selected != value)
                {
                    __pbn__current_selected = value;
                    IsChanged = true;
                    OnPropertyChanged("current_selected");
                }
            }
        }

        public bool ShouldSerializecurrent_selected() { return __pbn__current_selected != null; }
        public void Resetcurrent_selected() { __pbn__current_selected = default(uint?); }

        /// <summary>
        /// Text members 25, 26 and 28 follow the LocalizedString pattern: null when absent and
        /// replaced only when not Equals to the current value.
        /// </summary>
        LocalizedString _counter_label_text = default(LocalizedString);

        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"counter_label_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LocalizedString counter_label_text
        {
            get { return _counter_label_text; }
            set
            {
                if (!Equals(_counter_label_text, value))
                {
                    _counter_label_text = value;
                    IsChanged = true;
                    OnPropertyChanged("counter_label_text");
                }
            }
        }

        LocalizedString _help_tooltip = default(LocalizedString);

        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"help_tooltip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LocalizedString help_tooltip
        {
            get { return _help_tooltip; }
            set
            {
                if (!Equals(_help_tooltip, value))
                {
                    _help_tooltip = value;
                    IsChanged = true;
                    OnPropertyChanged("help_tooltip");
                }
            }
        }

        /// <summary>
        /// Reads as false while unset; assigning false to an unset field does not make it present.
        /// </summary>
        bool? __pbn__bubble_up_selected;

        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"bubble_up_selected", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public bool bubble_up_selected
        {
            get { return __pbn__bubble_up_selected.GetValueOrDefault(); }
            set
            {
                if (bubble_up_selected != value)
                {
                    __pbn__bubble_up_selected = value;
                    IsChanged = true;
                    OnPropertyChanged("bubble_up_selected");
                }
            }
        }

        public bool ShouldSerializebubble_up_selected() { return __pbn__bubble_up_selected != null; }
        public void Resetbubble_up_selected() { __pbn__bubble_up_selected = default(bool?); }

        LocalizedString _subtitle = default(LocalizedString);

        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"subtitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LocalizedString subtitle
        {
            get { return _subtitle; }
            set
            {
                if (!Equals(_subtitle, value))
                {
                    _subtitle = value;
                    IsChanged = true;
                    OnPropertyChanged("subtitle");
                }
            }
        }

        /// <summary>
        /// Same presence rules as bubble_up_selected, for member 29.
        /// </summary>
        bool? __pbn__force_done_button;

        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"force_done_button", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public bool force_done_button
        {
            get { return __pbn__force_done_button.GetValueOrDefault(); }
            set
            {
                if (force_done_button != value)
                {
                    __pbn__force_done_button = value;
                    IsChanged = true;
                    OnPropertyChanged("force_done_button");
                }
            }
        }

        public bool ShouldSerializeforce_done_button() { return __pbn__force_done_button != null; }
        /// <summary>
        /// Clears the value without setting IsChanged, so a later save decision based on IsChanged
        /// does not see this reset.
        /// </summary>
        public void Resetforce_done_button() { __pbn__force_done_button = default(bool?); }

        /// <summary>
        /// Numbered 1 to 25 with no gaps and no zero member. That is why the type field needs
        /// RECIPE as its initializer.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum ObjectPickerType
        {
            RECIPE = 1,

            INTERACTION = 2,

            SIM = 3,

            OBJECT = 4,

            PIE_MENU = 5,

            CAREER = 6,

            OUTFIT = 7,

            PURCHASE = 8,

            LOT = 9,

            SIM_CLUB = 10,

            ITEM = 11,

            OBJECT_LARGE = 12,

            DROPDOWN = 13,

            OBJECT_SQUARE = 14,

            ODD_JOBS = 15,

            MISSIONS = 16,

            LARGE_TEXT_FLAIR = 17,

            PHOTO = 18,

            SELL = 19,

            QUESTS = 20,

            OBJECT_TEXT = 21,

            OBJECT_TEXT_ADD = 22,

            FASHION_PURCHASE = 23,

            RELATIONSHIP = 24,

            OBJECT_EXPANDED_INFO = 25
        }

    }

    /// <summary>
    /// One filter group for the picker: a list of PickerFilterData entries plus flags for an all
    /// category, category sorting and removal of empty categories, and a dropdown setting held as a
    /// number.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PickerFilterDataList : SolneNia.ViewModels.ViewModelBase, ProtoBuf.IExtensible
    {
        /// <summary>
        /// Stores input fields that match no member here, so they can be written back unchanged.
        /// </summary>
        private ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Readonly and never null. The serializer appends entries to this instance, and list edits
        /// raise no notification.
        /// </summary>
        readonly List<PickerFilterData> _filter_data = new List<PickerFilterData>();

        [global::ProtoBuf.ProtoMember(1, Name = @"filter_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PickerFilterData> filter_data
        {
            get { return _filter_data;}
        }

        uint? __pbn__use_dropdown_filter;

        /// <summary>
        /// Here the value is a uint, read as 0 when unset and written as a varint when present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"use_dropdown_filter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint use_dropdown_filter
        {
            get { return __pbn__use_dropdown_filter.GetValueOrDefault(); }
            set
            {
                if (use_dropdown_filter != value)
                {
                    __pbn__use_dropdown_filter = value;
                    IsChanged = true;
                    OnPropertyChanged("use_dropdown_filter");
                }
            }
        }

        public bool ShouldSerializeuse_dropdown_filter() { return __pbn__use_dropdown_filter != null; }
        public void Resetuse_dropdown_filter() { __pbn__use_dropdown_filter = default(uint?); }

        bool? __pbn__add_all_category;

        /// <summary>
        /// Reads as false while unset. Assigning false to an unset field leaves it absent, so it is
        /// not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"add_all_category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public bool add_all_category
        {
            get { return __pbn__add_all_category.GetValueOrDefault(); }
            set
            {
                if (add_all_category != value)
                {
                    __pbn__add_all_category = value;
                    IsChanged = true;
                    OnPropertyChanged("add_all_category");
                }
            }
        }

        public bool ShouldSerializeadd_all_category() { return __pbn__add_all_category != null; }
        public void Resetadd_all_category() { __pbn__add_all_category = default(bool?); }

        bool? __pbn__sort_filter_categories;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"sort_filter_categories", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public bool sort_filter_categories
        {
            get { return __pbn__sort_filter_categories.GetValueOrDefault(); }
            set
            {
                if (sort_filter_categories != value)
                {
                    __pbn__sort_filter_categories = value;
                    IsChanged = true;
                    OnPropertyChanged("sort_filter_categories");
                }
            }
        }

        public bool ShouldSerializesort_filter_categories() { return __pbn__sort_filter_categories != null; }
        public void Resetsort_filter_categories() { __pbn__sort_filter_categories = default(bool?); }

        bool? __pbn__remove_empty_filter_categories;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"remove_empty_filter_categories", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public bool remove_empty_filter_categories
        {
            get { return __pbn__remove_empty_filter_categories.GetValueOrDefault(); }
            set
            {
                if (remove_empty_filter_categories != value)
                {
                    __pbn__remove_empty_filter_categories = value;
                    IsChanged = true;
                    OnPropertyChanged("remove_empty_filter_categories");
                }
            }
        }

        public bool ShouldSerializeremove_empty_filter_categories() { return __pbn__remove_empty_filter_categories != null; }
        /// <summary>
        /// Clears the stored value without setting IsChanged or raising a notification.
        /// </summary>
        public void Resetremove_empty_filter_categories() { __pbn__remove_empty_filter_categories = default(bool?); }
    }
}
