/*
 * Holds the whole notebook: the ordered category list and which category and subcategory are
 * selected. The two indices are optional, and unset reads as 0, the same as selecting the first
 * entry. ShouldSerialize reports whether an index was stored. Setters skip equal input, then set
 * IsChanged and raise OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class NotebookView : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint? __pbn__selected_category_index;
        private uint? __pbn__selected_subcategory_index;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(2)]
        public uint selected_category_index
        {
            get => this.__pbn__selected_category_index ?? 0U;
            set
            {
                // Comparing through the getter means selecting index 0 on a fresh view changes
                // nothing, and the index stays unsent. Nothing here checks an index against the
                // list lengths, so an out-of-range value is stored as given.
                if (this.selected_category_index == value)
                    return;
                this.__pbn__selected_category_index = new uint?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(selected_category_index));
            }
        }

        public bool ShouldSerializeselected_category_index() => this.__pbn__selected_category_index.HasValue;
        public void Resetselected_category_index() => this.__pbn__selected_category_index = new uint?();

        [ProtoMember(3)]
        public uint selected_subcategory_index
        {
            get => this.__pbn__selected_subcategory_index ?? 0U;
            set
            {
                if (this.selected_subcategory_index == value)
                    return;
                this.__pbn__selected_subcategory_index = new uint?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(selected_subcategory_index));
            }
        }

        public bool ShouldSerializeselected_subcategory_index() => this.__pbn__selected_subcategory_index.HasValue;
        public void Resetselected_subcategory_index() => this.__pbn__selected_subcategory_index = new uint?();

        [ProtoMember(1)]
        public List<NotebookCategoryMessage> categories { get; } = new List<NotebookCategoryMessage>();
    }
}
