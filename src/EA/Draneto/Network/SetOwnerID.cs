/*
 * Protobuf message carrying one optional household id encoded as a fixed eight-byte value, with
 * presence tracked separately from the value.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class SetOwnerID : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__household_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// FixedSize writes a fixed64 instead of a varint, so each present id costs eight bytes.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong household_id
        {
            get => this.__pbn__household_id ?? 0UL;
            set
            {
                // Setting 0 while the id is unset returns here, so the id stays absent.
                if ((long)this.household_id == (long)value)
                    return;
                this.__pbn__household_id = new ulong?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(household_id));
            }
        }

        public bool ShouldSerializehousehold_id() => this.__pbn__household_id.HasValue;

        public void Resethousehold_id() => this.__pbn__household_id = new ulong?();
    }
}
