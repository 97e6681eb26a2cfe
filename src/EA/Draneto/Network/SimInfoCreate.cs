/*
 * Protobuf message wrapping one required operation list; its setter sets IsChanged and raises a
 * property notification only for a value not equal to the current one.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class SimInfoCreate : ViewModelBase, IExtensible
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
                // object.Equals treats two nulls as equal and otherwise defers to OperationList's
                // Equals.
                if (object.Equals(operationList, value))
                    return;
                operationList = value;
                IsChanged = true;
                OnPropertyChanged(nameof(operation_list));
            }
        }
    }
}
