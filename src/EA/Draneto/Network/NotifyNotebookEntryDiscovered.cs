/*
 * Wraps one localized name in a protobuf message that also serves as a notifying view model.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class NotifyNotebookEntryDiscovered : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private LocalizedString __pbn__subcategory_name;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public LocalizedString subcategory_name
        {
            get => __pbn__subcategory_name;
            set
            {
                // object.Equals treats two nulls as equal and otherwise defers to the value's own
                // Equals. Assigning the same reference, or one it considers equal, therefore
                // leaves IsChanged alone and raises no notification.
                if (Equals(__pbn__subcategory_name, value))
                {
                    return;
                }
                __pbn__subcategory_name = value;
                IsChanged = true;
                OnPropertyChanged("subcategory_name");
            }
        }
    }
}
