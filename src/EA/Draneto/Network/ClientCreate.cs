/*
 * Carries one protobuf message with an operation list, an account id, a household id and an active
 * flag, and tracks edits for bound views. Every setter ignores a value equal to the current one;
 * otherwise it stores the value, sets the inherited IsChanged flag and calls OnPropertyChanged
 * with the property name.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class ClientCreate : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private OperationList operationList;
        private ulong accountId;
        private ulong householdId;
        private bool isActive;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public OperationList operation_list
        {
            get => operationList;
            set
            {
                // object.Equals treats null and null as equal, so assigning null over a null list
                // raises nothing; otherwise it defers to OperationList's own Equals.
                if (object.Equals(operationList, value))
                    return;
                operationList = value;
                IsChanged = true;
                OnPropertyChanged(nameof(operation_list));
            }
        }

        /// <summary>
        /// IsRequired makes protobuf-net write this member even when it is 0, so a zero id still
        /// reaches the wire.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public ulong account_id
        {
            get => accountId;
            set
            {
                // The long casts compare the same 64 bits, so only a bit-identical id is skipped.
                if ((long)accountId == (long)value)
                    return;
                accountId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(account_id));
            }
        }

        [ProtoMember(3, IsRequired = true)]
        public ulong household_id
        {
            get => householdId;
            set
            {
                if ((long)householdId == (long)value)
                    return;
                householdId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(household_id));
            }
        }

        [ProtoMember(4, IsRequired = true)]
        public bool is_active
        {
            get => isActive;
            set
            {
                if (isActive == value)
                    return;
                isActive = value;
                IsChanged = true;
                OnPropertyChanged(nameof(is_active));
            }
        }
    }
}
