using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Defines a protobuf message with one required flag as field 1, always serialized even when false.
/// A changing assignment sets IsChanged and raises a notification named after the property.
/// </summary>
[ProtoContract]
public class SetGrubby : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private bool _is_grubby;

    [ProtoMember(1, IsRequired = true)]
    public bool is_grubby
    {
        get { return this._is_grubby; }
        set
        {
            if (this._is_grubby == value)
                return;
            this._is_grubby = value;
            this.IsChanged = true;
            this.OnPropertyChanged("is_grubby");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
