/*
 * Defines a protobuf message with one required unsigned sort order as field 1, written even when
 * 0. The setter skips equal values and otherwise marks IsChanged and notifies.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetSortOrder : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private uint _sort_order;

    [ProtoMember(1, IsRequired = true)]
    public uint sort_order
    {
        get { return this._sort_order; }
        set
        {
            if (this._sort_order == value)
                return;
            this._sort_order = value;
            this.IsChanged = true;
            this.OnPropertyChanged("sort_order");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
