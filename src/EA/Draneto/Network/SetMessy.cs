/*
 * Defines a protobuf message with one required messy flag as field 1, always serialized even when
 * false. A changing assignment sets IsChanged and raises a property notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetMessy : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private bool _is_messy;

    [ProtoMember(1, IsRequired = true)]
    public bool is_messy
    {
        get { return this._is_messy; }
        set
        {
            if (this._is_messy == value)
                return;
            this._is_messy = value;
            this.IsChanged = true;
            this.OnPropertyChanged("is_messy");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
