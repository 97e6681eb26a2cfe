/*
 * Pairs one account id with an array of lot ids as a protobuf-net message whose setters raise
 * view-model change notifications.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class LotOwnershipList : ViewModelBase, ProtoBuf.IExtensible
    {
        [ProtoMember(1, IsRequired = true)]
        public ulong account_id {
            get { return _account_id; }
            set {
                if (_account_id == value) return;
                _account_id = value;
                IsChanged = true;
                OnPropertyChanged("account_id");
            }
        }
        [ProtoMember(2)] public uint[] lot_id {
            get { return _lot_id; }
            set {
                // object.Equals compares arrays by reference, so a new array with the same
                // contents counts as a change, while editing elements in place raises nothing.
                if (object.Equals(_lot_id, value)) return;
                _lot_id = value;
                IsChanged = true;
                OnPropertyChanged("lot_id");
            }
        }

        private ProtoBuf.IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private ulong _account_id;
        private uint[] _lot_id;
    }
}
