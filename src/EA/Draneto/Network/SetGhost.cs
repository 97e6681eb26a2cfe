using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Defines a protobuf message with one required flag as field 1, always serialized, including when
/// false. A changing assignment sets IsChanged and raises a notification named after the property.
/// </summary>
[ProtoContract]
public class SetGhost : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private bool _is_ghost;

    [ProtoMember(1, IsRequired = true)]
    public bool is_ghost
    {
        get { return this._is_ghost; }
        set
        {
            if (this._is_ghost == value)
                return;
            this._is_ghost = value;
            this.IsChanged = true;
            this.OnPropertyChanged("is_ghost");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
