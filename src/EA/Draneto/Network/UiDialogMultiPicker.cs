/*
 * Defines protobuf-net message contracts for a multi-picker dialog and for the combined selection
 * limits it can carry, and each class is also a view model. Every scalar setter works the same
 * way: it compares the new value with the getter, stores it only if they differ, sets IsChanged
 * and raises a notification carrying the member's name. Optional scalars use nullable backing
 * fields in which null means absent, and the paired ShouldSerialize and Reset methods report and
 * clear that state. Repeated members are read-only lists that the serializer and callers fill in
 * place.
 */
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using EA.Draneto.Network;

namespace EA.Draneto.Network
{
    /// <summary>
    /// A message holding the picker items, a display style, selection-equality options, a filter
    /// type, an item height and any combined limits over groups of pickers.
    /// </summary>
    [ProtoContract()]
    public class UiDialogMultiPicker : SolneNia.ViewModels.ViewModelBase, ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds input fields that match no member here, so they survive a read followed by a
        /// write. It stays null until the serializer or GetExtensionObject(true) creates it.
        /// </summary>
        private ProtoBuf.IExtension __pbn__extensionData;

        /// <summary>
        /// Passes the field by reference so that protobuf-net can create and store the extension
        /// object on first need when createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// The list is readonly and created up front, so the property never returns null and
        /// deserialization appends to this same instance. Adding or removing items raises no
        /// notification and leaves IsChanged untouched.
        /// </summary>
        readonly List<UiDialogMultiPickerItem> _multi_picker_items = new List<UiDialogMultiPickerItem>();

        [global::ProtoBuf.ProtoMember(1, Name = @"multi_picker_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<UiDialogMultiPickerItem> multi_picker_items
        {
            get { return _multi_picker_items;}
        }

        /// <summary>
        /// Null means the style was never stored. The getter then reports DEFAULT and
        /// ShouldSerializemulti_picker_style returns false.
        /// </summary>
        UiDialogMultiPicker.MultiPickerStyle? __pbn__multi_picker_style;

        [global::ProtoBuf.ProtoContract()]
        public enum MultiPickerStyle
        {
            DEFAULT = 0,

            PHOTOPAIR_ORGANIZE_DELETE = 1,

            PHOTOPAIR_SELECT = 2
        }

        /// <summary>
        /// Written as a varint. The setter compares with the getter, so on a new object assigning
        /// DEFAULT changes nothing and the field stays absent. Assigning PHOTOPAIR_SELECT and then
        /// DEFAULT stores DEFAULT explicitly, and it is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"multi_picker_style", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(UiDialogMultiPicker.MultiPickerStyle.DEFAULT)]
        public UiDialogMultiPicker.MultiPickerStyle multi_picker_style
        {
            get { return __pbn__multi_picker_style ?? UiDialogMultiPicker.MultiPickerStyle.DEFAULT; }
            set
            {
                if (multi_picker_style != value)
                {
                    __pbn__multi_picker_style = value;
                    IsChanged = true;
                    OnPropertyChanged("multi_picker_style");
                }
            }
        }

        /// <summary>
        /// protobuf-net finds this method by its name pattern and uses it to decide whether to
        /// write member 2.
        /// </summary>
        public bool ShouldSerializemulti_picker_style() { return __pbn__multi_picker_style != null; }
        /// <summary>
        /// Clears the stored value without setting IsChanged or raising a notification, even though
        /// the getter may now return something else, for example DEFAULT where it returned
        /// PHOTOPAIR_SELECT.
        /// </summary>
        public void Resetmulti_picker_style() { __pbn__multi_picker_style = default(UiDialogMultiPicker.MultiPickerStyle?); }

        bool? __pbn__multi_picker_selection_equality;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"multi_picker_selection_equality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public bool multi_picker_selection_equality
        {
            // An unset flag reads as false. As with the style, assigning false to an unset field
            // leaves it absent.
            get { return __pbn__multi_picker_selection_equality.GetValueOrDefault(); }
            set
            {
                if (multi_picker_selection_equality != value)
                {
                    __pbn__multi_picker_selection_equality = value;
                    IsChanged = true;
                    OnPropertyChanged("multi_picker_selection_equality");
                }
            }
        }

        public bool ShouldSerializemulti_picker_selection_equality() { return __pbn__multi_picker_selection_equality != null; }
        public void Resetmulti_picker_selection_equality() { __pbn__multi_picker_selection_equality = default(bool?); }

        /// <summary>
        /// Null until assigned or read. It has no ShouldSerialize pair, and protobuf-net leaves a
        /// null reference out of the output.
        /// </summary>
        LocalizedString _multi_selection_inequality_tooltip = default(LocalizedString);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"multi_selection_inequality_tooltip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LocalizedString multi_selection_inequality_tooltip
        {
            get { return _multi_selection_inequality_tooltip; }
            set
            {
                // Static object.Equals treats two nulls as equal and otherwise uses
                // LocalizedString's Equals, so assigning an equal instance raises no notification.
                if (!Equals(_multi_selection_inequality_tooltip, value))
                {
                    _multi_selection_inequality_tooltip = value;
                    IsChanged = true;
                    OnPropertyChanged("multi_selection_inequality_tooltip");
                }
            }
        }

        uint? __pbn__multipicker_filter_type;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"multipicker_filter_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint multipicker_filter_type
        {
            get { return __pbn__multipicker_filter_type.GetValueOrDefault(); }
            set
            {
                // For example, with the field unset, assigning 0 matches the getter's 0 and is
                // ignored, so member 5 stays unwritten. Assigning 3 stores it and marks the object
                // changed.
                if (multipicker_filter_type != value)
                {
                    __pbn__multipicker_filter_type = value;
                    IsChanged = true;
                    OnPropertyChanged("multipicker_filter_type");
                }
            }
        }

        public bool ShouldSerializemultipicker_filter_type() { return __pbn__multipicker_filter_type != null; }
        public void Resetmultipicker_filter_type() { __pbn__multipicker_filter_type = default(uint?); }

        float? __pbn__multi_picker_items_height;

        /// <summary>
        /// FixedSize writes the float as four bytes instead of a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"multi_picker_items_height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float multi_picker_items_height
        {
            get { return (float)__pbn__multi_picker_items_height.GetValueOrDefault(); }
            set
            {
                // Floats are compared exactly. NaN never equals itself, so assigning NaN always
                // stores the value, sets IsChanged and notifies again.
                if (multi_picker_items_height != value)
                {
                    __pbn__multi_picker_items_height = value;
                    IsChanged = true;
                    OnPropertyChanged("multi_picker_items_height");
                }
            }
        }

        public bool ShouldSerializemulti_picker_items_height() { return __pbn__multi_picker_items_height != null; }
        public void Resetmulti_picker_items_height() { __pbn__multi_picker_items_height = default(float?); }

        /// <summary>
        /// Uses the same in-place list contract as the items list. Each entry applies one minimum
        /// and one maximum to a set of picker ids.
        /// </summary>
        readonly List<UIDialogMultiPickerCombinedLimitsData> _combined_limits_datas = new List<UIDialogMultiPickerCombinedLimitsData>();

        [global::ProtoBuf.ProtoMember(7, Name = @"combined_limits_datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<UIDialogMultiPickerCombinedLimitsData> combined_limits_datas
        {
            get { return _combined_limits_datas;}
        }
    }

    /// <summary>
    /// Limits applied to a set of picker ids taken together: a maximum count, a minimum count and a
    /// tooltip for each. Nothing here checks that min_selectable is at most max_selectable or that
    /// picker_ids has any entries.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class UIDialogMultiPickerCombinedLimitsData : SolneNia.ViewModels.ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Null until assigned or read. Unlike the list members, this is a settable array, so the
        /// whole array is replaced rather than filled in place.
        /// </summary>
        private uint[] _picker_ids = default(uint[]);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"picker_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint[] picker_ids
        {
            get { return _picker_ids; }
            set
            {
                // Arrays compare by reference, so assigning a new array with the same contents
                // still counts as a change. Editing elements of the current array raises nothing.
                if (!Equals(_picker_ids, value))
                {
                    _picker_ids = value;
                    IsChanged = true;
                    OnPropertyChanged("picker_ids");
                }
            }
        }

        /// <summary>
        /// An absent value reads as 0. ShouldSerializemax_selectable tells the serializer whether a
        /// value was ever stored.
        /// </summary>
        uint? __pbn__max_selectable;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"max_selectable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

        uint? __pbn__min_selectable;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"min_selectable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// <summary>
        /// Like the other Reset methods, this clears the value without setting IsChanged or raising
        /// a notification.
        /// </summary>
        public void Resetmin_selectable() { __pbn__min_selectable = default(uint?); }

        LocalizedString _max_selectable_tooltip = default(LocalizedString);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"max_selectable_tooltip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LocalizedString max_selectable_tooltip
        {
            get { return _max_selectable_tooltip; }
            set
            {
                if (!Equals(_max_selectable_tooltip, value))
                {
                    _max_selectable_tooltip = value;
                    IsChanged = true;
                    OnPropertyChanged("max_selectable_tooltip");
                }
            }
        }

        LocalizedString _min_selectable_tooltip = default(LocalizedString);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"min_selectable_tooltip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LocalizedString min_selectable_tooltip
        {
            get { return _min_selectable_tooltip; }
            set
            {
                if (!Equals(_min_selectable_tooltip, value))
                {
                    _min_selectable_tooltip = value;
                    IsChanged = true;
                    OnPropertyChanged("min_selectable_tooltip");
                }
            }
        }
    }
}
