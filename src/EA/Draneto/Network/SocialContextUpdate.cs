/*
 * Sends one optional bit id as a protobuf-net message that also notifies listeners when the id
 * changes.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class SocialContextUpdate : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__bit_id;

        /// <summary>
        /// FixedSize writes the id as 8 bytes. An unset id is not written at all, and assigning 0
        /// to an unset id leaves it unset.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong bit_id {
            get => __pbn__bit_id.GetValueOrDefault();
            set {
                if (bit_id == value) return;
                __pbn__bit_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(bit_id));
            }
        }

        public bool ShouldSerializebit_id()
        {
            return __pbn__bit_id != null;
        }

        public void Resetbit_id()
        {
            __pbn__bit_id = null;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }
}
