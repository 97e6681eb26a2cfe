/*
 * Protobuf-net reply message that pairs a dialog_id, the same ulong key type UiDialogMessage
 * carries, with a uint choice_id. Both fields are required, so they are written on every
 * serialisation, even when 0.
 */
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UiDialogResponseMessage : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong __pbn__dialog_id;
        private uint __pbn__choice_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public ulong dialog_id
        {
            get => __pbn__dialog_id;
            set
            {
                if (__pbn__dialog_id == value)
                { return; }

                __pbn__dialog_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(dialog_id));
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public uint choice_id
        {
            get => __pbn__choice_id;
            set
            {
                // On a new object, assigning choice_id = 0 matches the default and leaves
                // IsChanged false. IsChanged alone therefore cannot show that a 0 was chosen.
                if (__pbn__choice_id == value)
                { return; }

                __pbn__choice_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(choice_id));
            }
        }
    }
}
