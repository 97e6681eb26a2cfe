/*
 * Models one notebook entry as a protobuf-net message that is also a view model. It carries nested
 * text, icon and metadata messages, an id, sorting flags and a child list of
 * NotebookEntryListMessage items. Scalars sit in nullable storage with ShouldSerialize and Reset
 * methods, so only stored values are sent. Setters that change a value mark IsChanged and notify,
 * while the child list is filled in place and never replaced.
 */
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.ViewModels;
using ProtoBuf;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class NotebookEntryMessage : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private LocalizedString entryMessage;
        private IconInfo entryIcon;
        private LocalizedString entryTooltip;
        private bool? __pbn__new_entry;
        private LocalizedString entryListDescription;
        private UiObjectMetadata entryMetadataHovertip;
        private uint? __pbn__entry_id;
        private bool? __pbn__is_sortable;
        private bool? __pbn__is_new_item_sortable;

        [ProtoMember(1)]
        public LocalizedString entry_message
        {
            get => entryMessage;
            set
            {
                if (!Equals(entryMessage, value))
                {
                    entryMessage = value;
                    IsChanged = true;
                    OnPropertyChanged("entry_message");
                }
            }
        }

        [ProtoMember(2)]
        public IconInfo entry_icon
        {
            get => entryIcon;
            set
            {
                if (!Equals(entryIcon, value))
                {
                    entryIcon = value;
                    IsChanged = true;
                    OnPropertyChanged("entry_icon");
                }
            }
        }

        [ProtoMember(3)]
        public LocalizedString entry_tooltip
        {
            get => entryTooltip;
            set
            {
                if (!Equals(entryTooltip, value))
                {
                    entryTooltip = value;
                    IsChanged = true;
                    OnPropertyChanged("entry_tooltip");
                }
            }
        }

        /// <summary>
        /// Unlike the other flags, this one defaults to true. Assigning true to an unset flag does
        /// nothing and leaves it out of the output; only false, or true after a stored false, gets
        /// stored.
        /// </summary>
        [ProtoMember(5)]
        [DefaultValue(true)]
        public bool new_entry
        {
            get => __pbn__new_entry ?? true;
            set
            {
                if (!(new_entry == value))
                {
                    __pbn__new_entry = value;
                    IsChanged = true;
                    OnPropertyChanged("new_entry");
                }
            }
        }

        /// <summary>
        /// This checks the backing field rather than the value, so an explicitly stored true is
        /// still written.
        /// </summary>
        public bool ShouldSerializenew_entry() => __pbn__new_entry != null;
        public void Resetnew_entry() => __pbn__new_entry = null;

        [ProtoMember(6)]
        public LocalizedString entry_list_description
        {
            get => entryListDescription;
            set
            {
                if (!Equals(entryListDescription, value))
                {
                    entryListDescription = value;
                    IsChanged = true;
                    OnPropertyChanged("entry_list_description");
                }
            }
        }

        /// <summary>
        /// The nested metadata object is kept by reference, and null omits tag 7.
        /// </summary>
        [ProtoMember(7)]
        public UiObjectMetadata entry_metadata_hovertip
        {
            get => entryMetadataHovertip;
            set
            {
                if (!Equals(entryMetadataHovertip, value))
                {
                    entryMetadataHovertip = value;
                    IsChanged = true;
                    OnPropertyChanged("entry_metadata_hovertip");
                }
            }
        }

        [ProtoMember(8)]
        public uint entry_id
        {
            get => __pbn__entry_id.GetValueOrDefault();
            set
            {
                // Setting 0 on an unset id is ignored, so tag 8 stays out of the output. An id of
                // 200 is sent as a two-byte varint.
                if (!(entry_id == value))
                {
                    __pbn__entry_id = value;
                    IsChanged = true;
                    OnPropertyChanged("entry_id");
                }
            }
        }

        public bool ShouldSerializeentry_id() => __pbn__entry_id.HasValue;
        public void Resetentry_id() => __pbn__entry_id = null;

        [ProtoMember(9)]
        public bool is_sortable
        {
            get => __pbn__is_sortable.GetValueOrDefault();
            set
            {
                // A value of false on an unset flag is ignored, so only a stored value is written
                // under tag 9.
                if (!(is_sortable == value))
                {
                    __pbn__is_sortable = value;
                    IsChanged = true;
                    OnPropertyChanged("is_sortable");
                }
            }
        }

        public bool ShouldSerializeis_sortable() => __pbn__is_sortable.HasValue;
        public void Resetis_sortable() => __pbn__is_sortable = null;

        [ProtoMember(10)]
        public bool is_new_item_sortable
        {
            get => __pbn__is_new_item_sortable.GetValueOrDefault();
            set
            {
                // This follows the same rule as is_sortable: it reads false when unset and is
                // stored only once it actually changes.
                if (!(is_new_item_sortable == value))
                {
                    __pbn__is_new_item_sortable = value;
                    IsChanged = true;
                    OnPropertyChanged("is_new_item_sortable");
                }
            }
        }

        public bool ShouldSerializeis_new_item_sortable() => __pbn__is_new_item_sortable.HasValue;
        public void Resetis_new_item_sortable() => __pbn__is_new_item_sortable = null;

        /// <summary>
        /// The list is created with the object and exposed read-only, so it is never null.
        /// protobuf-net appends decoded items to it, and its contents can change without any
        /// notification.
        /// </summary>
        private List<NotebookEntryListMessage> entryList = new List<NotebookEntryListMessage>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// On the wire this is tag 4, between entry_tooltip and new_entry, even though it is
        /// declared last.
        /// </summary>
        [ProtoMember(4)]
        public List<NotebookEntryListMessage> entry_list => entryList;
    }
}
