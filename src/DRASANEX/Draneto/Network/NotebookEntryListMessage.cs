/*
 * Defines one list item inside a notebook entry as a protobuf-net message that doubles as a view
 * model; NotebookEntryMessage carries these in its entry_list. Text and icon parts are nested
 * messages held as plain references. Count, total and the new flag use nullable storage, so unset
 * values stay out of the output.
 */
using System.Collections.Generic;
using SolneNia.ViewModels;
using ProtoBuf;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class NotebookEntryListMessage : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Message-typed fields need no ShouldSerialize method, because protobuf-net writes nothing
        /// for a null reference; a null itemMessage omits tag 1.
        /// </summary>
        private LocalizedString itemMessage;
        private uint? __pbn__item_count;
        private uint? __pbn__item_total;
        private IconInfo itemIcon;
        private LocalizedString itemTooltip;
        private bool? __pbn__new_item;

        [ProtoMember(1)]
        public LocalizedString item_message
        {
            get => itemMessage;
            set
            {
                // Changing the current LocalizedString in place bypasses this setter, so it
                // neither sets IsChanged nor raises a notification.
                if (!Equals(itemMessage, value))
                {
                    itemMessage = value;
                    IsChanged = true;
                    OnPropertyChanged("item_message");
                }
            }
        }

        [ProtoMember(2)]
        public uint item_count
        {
            get => __pbn__item_count.GetValueOrDefault();
            set
            {
                // Setting 0 on an unset count leaves it unset and omitted, since the setter
                // compares with the getter's default of 0. Once a count such as 3 is stored,
                // setting 0 does store an explicit 0.
                if (!(item_count == value))
                {
                    __pbn__item_count = value;
                    IsChanged = true;
                    OnPropertyChanged("item_count");
                }
            }
        }

        public bool ShouldSerializeitem_count() => __pbn__item_count.HasValue;
        public void Resetitem_count() => __pbn__item_count = null;

        [ProtoMember(3)]
        public uint item_total
        {
            get => __pbn__item_total.GetValueOrDefault();
            set
            {
                if (!(item_total == value))
                {
                    __pbn__item_total = value;
                    IsChanged = true;
                    OnPropertyChanged("item_total");
                }
            }
        }

        public bool ShouldSerializeitem_total() => __pbn__item_total.HasValue;
        public void Resetitem_total() => __pbn__item_total = null;

        [ProtoMember(4)]
        public IconInfo item_icon
        {
            get => itemIcon;
            set
            {
                if (!Equals(itemIcon, value))
                {
                    itemIcon = value;
                    IsChanged = true;
                    OnPropertyChanged("item_icon");
                }
            }
        }

        [ProtoMember(5)]
        public LocalizedString item_tooltip
        {
            get => itemTooltip;
            set
            {
                if (!Equals(itemTooltip, value))
                {
                    itemTooltip = value;
                    IsChanged = true;
                    OnPropertyChanged("item_tooltip");
                }
            }
        }

        [ProtoMember(6)]
        public bool new_item
        {
            get => __pbn__new_item.GetValueOrDefault();
            set
            {
                // The flag reads false when unset, so only true, or false after a stored true, is
                // recorded and sent.
                if (!(new_item == value))
                {
                    __pbn__new_item = value;
                    IsChanged = true;
                    OnPropertyChanged("new_item");
                }
            }
        }

        public bool ShouldSerializenew_item() => __pbn__new_item.HasValue;
        public void Resetnew_item() => __pbn__new_item = null;

        /// <summary>
        /// Unknown fields from the wire are kept here so they survive a read-and-write round trip.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    }
}
