/*
 * Defines a protobuf message with one required singed flag as field 1, always serialized even when
 * false. A changing assignment sets IsChanged and raises a property notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetSinged : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private bool _is_singed;

    [ProtoMember(1, IsRequired = true)]
    public bool is_singed
    {
        get { return this._is_singed; }
        set
        {
            if (this._is_singed == value)
                return;
            this._is_singed = value;
            this.IsChanged = true;
            this.OnPropertyChanged("is_singed");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
