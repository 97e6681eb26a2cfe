/*
 * Describes one notebook subcategory: display name, icon, tooltip, entry style, entry limit, id,
 * two sort flags and its list of entries. Optional value fields sit in nullable backing fields,
 * and each getter falls back to a default (NOTEBOOK_EXPANDABLE, 0 or false). Each ShouldSerialize
 * method reports whether a value was stored, so protobuf-net writes only fields that were set.
 * Setters compare through the getter, skip equal input, then set IsChanged and raise
 * OnPropertyChanged. Reset methods return a field to absent without notifying.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using DRASANEX.Draneto.Network;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class NotebookSubCategoryMessage : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private LocalizedString __pbn__subcategory_name;
        private IconInfo __pbn__subcategory_icon;
        private LocalizedString __pbn__subcategory_tooltip;
        /// <summary>
        /// Null means not set; the getter then reports NOTEBOOK_EXPANDABLE, the enum's zero member.
        /// </summary>
        private NotebookSubCategoryMessage.NotebookEntryStyle? __pbn__entry_type;
        private uint? __pbn__max_num_entries;
        private uint? __pbn__subcategory_id;
        private bool? __pbn__is_sortable;
        private bool? __pbn__is_new_entry_sortable;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public LocalizedString subcategory_name
        {
            get => this.__pbn__subcategory_name;
            set
            {
                if (object.Equals(this.__pbn__subcategory_name, value))
                    return;
                this.__pbn__subcategory_name = value;
                IsChanged = true;
                OnPropertyChanged(nameof(subcategory_name));
            }
        }

        [ProtoMember(2)]
        public IconInfo subcategory_icon
        {
            get => this.__pbn__subcategory_icon;
            set
            {
                if (object.Equals(this.__pbn__subcategory_icon, value))
                    return;
                this.__pbn__subcategory_icon = value;
                IsChanged = true;
                OnPropertyChanged(nameof(subcategory_icon));
            }
        }

        [ProtoMember(3)]
        public LocalizedString subcategory_tooltip
        {
            get => this.__pbn__subcategory_tooltip;
            set
            {
                if (object.Equals(this.__pbn__subcategory_tooltip, value))
                    return;
                this.__pbn__subcategory_tooltip = value;
                IsChanged = true;
                OnPropertyChanged(nameof(subcategory_tooltip));
            }
        }

        [ProtoMember(4)]
        [global::System.ComponentModel.DefaultValue(NotebookSubCategoryMessage.NotebookEntryStyle.NOTEBOOK_EXPANDABLE)]
        public NotebookSubCategoryMessage.NotebookEntryStyle entry_type
        {
            get => this.__pbn__entry_type ?? NotebookSubCategoryMessage.NotebookEntryStyle.NOTEBOOK_EXPANDABLE;
            set
            {
                // The getter substitutes NOTEBOOK_EXPANDABLE, so assigning that style to an unset
                // field returns here and the field stays off the wire. Assigning NOTEBOOK_NUMBERED
                // and then NOTEBOOK_EXPANDABLE leaves the field present, holding the default.
                if (this.entry_type == value)
                    return;
                this.__pbn__entry_type = new NotebookSubCategoryMessage.NotebookEntryStyle?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(entry_type));
            }
        }

        public bool ShouldSerializeentry_type() => this.__pbn__entry_type.HasValue;
        public void Resetentry_type() => this.__pbn__entry_type = new NotebookSubCategoryMessage.NotebookEntryStyle?();

        [ProtoMember(5)]
        public uint max_num_entries
        {
            // Reads 0 both when unset and when 0 was received; only ShouldSerializemax_num_entries
            // tells the two apart.
            get => this.__pbn__max_num_entries ?? 0U;
            set
            {
                if (this.max_num_entries == value)
                    return;
                this.__pbn__max_num_entries = new uint?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(max_num_entries));
            }
        }

        public bool ShouldSerializemax_num_entries() => this.__pbn__max_num_entries.HasValue;
        public void Resetmax_num_entries() => this.__pbn__max_num_entries = new uint?();

        /// <summary>
        /// Uses tag 7 while entries carries tag 6 further down. Wire tags, not declaration order,
        /// identify fields, so moving members is harmless but renumbering them breaks reading
        /// existing data.
        /// </summary>
        [ProtoMember(7)]
        public uint subcategory_id
        {
            get => this.__pbn__subcategory_id ?? 0U;
            set
            {
                // Unset reads 0, so a first assignment of 0 is ignored and the id stays absent.
                if (this.subcategory_id == value)
                    return;
                this.__pbn__subcategory_id = new uint?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(subcategory_id));
            }
        }

        public bool ShouldSerializesubcategory_id() => this.__pbn__subcategory_id.HasValue;
        public void Resetsubcategory_id() => this.__pbn__subcategory_id = new uint?();

        [ProtoMember(8)]
        public bool is_sortable
        {
            get => this.__pbn__is_sortable ?? false;
            set
            {
                // A first assignment of false to an unset flag does nothing. Only true, or false
                // after true, makes the field present.
                if (this.is_sortable == value)
                    return;
                this.__pbn__is_sortable = new bool?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(is_sortable));
            }
        }

        public bool ShouldSerializeis_sortable() => this.__pbn__is_sortable.HasValue;
        public void Resetis_sortable() => this.__pbn__is_sortable = new bool?();

        [ProtoMember(9)]
        public bool is_new_entry_sortable
        {
            get => this.__pbn__is_new_entry_sortable ?? false;
            set
            {
                if (this.is_new_entry_sortable == value)
                    return;
                this.__pbn__is_new_entry_sortable = new bool?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(is_new_entry_sortable));
            }
        }

        public bool ShouldSerializeis_new_entry_sortable() => this.__pbn__is_new_entry_sortable.HasValue;
        public void Resetis_new_entry_sortable() => this.__pbn__is_new_entry_sortable = new bool?();

        [ProtoMember(6)]
        public List<NotebookEntryMessage> entries { get; } = new List<NotebookEntryMessage>();

        [ProtoContract]
        public enum NotebookEntryStyle
        {
            /// <summary>
            /// Implicit values run from 0 to 3 in declaration order, with NOTEBOOK_EXPANDABLE at 0.
            /// Reordering the members changes the numbers sent.
            /// </summary>
            NOTEBOOK_EXPANDABLE,
            NOTEBOOK_NUMBERED,
            NOTEBOOK_ICON_DESCRIPTION,
            NOTEBOOK_EXPANDABLE_SINGLE,
        }
    }
}
