/*
 * Describes one notebook category: a name, an icon, a description, an enum-name string and an
 * ordered list of subcategories. Scalar properties notify through ViewModelBase. The subcategory
 * list is a plain List created with the object, and protobuf-net fills it in place when reading.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class NotebookCategoryMessage : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private LocalizedString __pbn__category_name;
        private IconInfo __pbn__category_icon;
        private LocalizedString __pbn__category_description;
        private string __pbn__enum_name;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public LocalizedString category_name
        {
            get => this.__pbn__category_name;
            set
            {
                if (object.Equals(this.__pbn__category_name, value))
                    return;
                this.__pbn__category_name = value;
                IsChanged = true;
                OnPropertyChanged(nameof(category_name));
            }
        }

        [ProtoMember(2)]
        public IconInfo category_icon
        {
            get => this.__pbn__category_icon;
            set
            {
                if (object.Equals(this.__pbn__category_icon, value))
                    return;
                this.__pbn__category_icon = value;
                IsChanged = true;
                OnPropertyChanged(nameof(category_icon));
            }
        }

        [ProtoMember(3)]
        public List<NotebookSubCategoryMessage> subcategories { get; } = new List<NotebookSubCategoryMessage>();

        [ProtoMember(4)]
        public LocalizedString category_description
        {
            get => this.__pbn__category_description;
            set
            {
                if (object.Equals(this.__pbn__category_description, value))
                    return;
                this.__pbn__category_description = value;
                IsChanged = true;
                OnPropertyChanged(nameof(category_description));
            }
        }

        [ProtoMember(5)]
        [global::System.ComponentModel.DefaultValue("")]
        public string enum_name
        {
            // Reads "" for an unset field, so callers never receive null.
            get => this.__pbn__enum_name ?? "";
            set
            {
                // Compares the raw field, not the getter. Assigning "" to an unset field stores ""
                // and marks it present and changed, although the getter already read "". Assigning
                // null clears presence the way Resetenum_name does, but it also raises the event.
                if (string.Equals(this.__pbn__enum_name, value, global::System.StringComparison.Ordinal))
                    return;
                this.__pbn__enum_name = value;
                IsChanged = true;
                OnPropertyChanged(nameof(enum_name));
            }
        }

        public bool ShouldSerializeenum_name() => this.__pbn__enum_name != null;
        /// <summary>
        /// Clears presence without setting IsChanged or sending a notification.
        /// </summary>
        public void Resetenum_name() => this.__pbn__enum_name = null;
    }
}
