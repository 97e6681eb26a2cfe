/*
 * Groups a localized name, a localized description and an icon into one protobuf message whose
 * setters raise change notifications. No field is required, so an unset one stays null.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class DynamicSignActivityInfo : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Holds undeclared protobuf fields, created on demand by Extensible.GetExtensionObject.
        /// </summary>
        private IExtension __pbn__extensionData;
        private LocalizedString __pbn__name;
        private LocalizedString __pbn__description;
        private IconInfo __pbn__icon;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public LocalizedString name
        {
            get => this.__pbn__name;
            set
            {
                // object.Equals treats two nulls as equal and otherwise defers to the field type's
                // Equals. Whether an equal but distinct instance counts as a change therefore
                // depends on that type.
                if (object.Equals(this.__pbn__name, value))
                    return;
                this.__pbn__name = value;
                IsChanged = true;
                OnPropertyChanged(nameof(name));
            }
        }

        [ProtoMember(2)]
        public LocalizedString description
        {
            get => this.__pbn__description;
            set
            {
                if (object.Equals(this.__pbn__description, value))
                    return;
                this.__pbn__description = value;
                IsChanged = true;
                OnPropertyChanged(nameof(description));
            }
        }

        [ProtoMember(3)]
        public IconInfo icon
        {
            get => this.__pbn__icon;
            set
            {
                if (object.Equals(this.__pbn__icon, value))
                    return;
                this.__pbn__icon = value;
                IsChanged = true;
                OnPropertyChanged(nameof(icon));
            }
        }
    }
}
