/*
 * Protobuf-net message that holds one required ulong dialog_id. It keeps fields it does not
 * recognise, so they survive a read-then-write, and it acts as a view model by flagging edits.
 */
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UiDialogCloseRequest : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong __pbn__dialog_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public ulong dialog_id
        {
            get => __pbn__dialog_id;
            // Only a real change stores the value, sets IsChanged and raises the notification.
            // Re-assigning the current value does nothing.
            set
            {
                if (__pbn__dialog_id == value)
                { return; }

                __pbn__dialog_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(dialog_id));
            }
        }
    }
}
