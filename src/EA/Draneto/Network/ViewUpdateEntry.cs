/*
 * Pairs a primary OperationChannel with an OperationList as one protobuf-net message, both held by
 * reference and both marked required. Each setter stores the new reference, sets IsChanged and
 * calls OnPropertyChanged only when object.Equals reports a difference.
 */
using ProtoBuf;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class ViewUpdateEntry : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private OperationChannel _primary_channel;
        /// <summary>
        /// IsRequired marks tag 1 as required. This field has no nullable set-tracking and no
        /// ShouldSerialize or Reset pair.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public OperationChannel primary_channel
        {
            get { return _primary_channel; }
            set
            {
                // object.Equals handles null on either side; beyond that, equality depends on
                // OperationChannel's own Equals.
                if (!object.Equals(_primary_channel, value))
                {
                    _primary_channel = value;
                    IsChanged = true;
                    OnPropertyChanged("primary_channel");
                }
            }
        }

        private OperationList _operation_list;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public OperationList operation_list
        {
            get { return _operation_list; }
            set 
            {
                // The same rule holds for the operation list: a null-safe object.Equals check,
                // then OperationList's own Equals decides whether this counts as a change.
                if (!object.Equals(_operation_list, value))
                {
                    _operation_list = value;
                    IsChanged = true;
                    OnPropertyChanged("operation_list");
                }
            }
        }
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
