/*
 * Wraps a single required unsigned count as a protobuf message. Its setter skips equal values;
 * otherwise it stores the value, sets IsChanged and raises OnPropertyChanged. The field is
 * required and not nullable, so 0 is written like any other count.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class OwnedRetailLotCountMessage : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint __pbn__owned_lot_count;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public uint owned_lot_count
        {
            get => this.__pbn__owned_lot_count;
            set
            {
                if (this.__pbn__owned_lot_count == value)
                    return;
                this.__pbn__owned_lot_count = value;
                IsChanged = true;
                OnPropertyChanged(nameof(owned_lot_count));
            }
        }
    }
}
