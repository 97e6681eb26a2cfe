/*
 * Protobuf message whose only member is a required operation list, with the same change tracking
 * as the other operation-list messages in this namespace.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class SocialGroupCreate : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private OperationList operationList;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public OperationList operation_list
        {
            get => operationList;
            set
            {
                // Null-safe comparison: null to null is no change, and non-null values compare
                // through OperationList's Equals.
                if (object.Equals(operationList, value))
                    return;
                operationList = value;
                IsChanged = true;
                OnPropertyChanged(nameof(operation_list));
            }
        }
    }
}
