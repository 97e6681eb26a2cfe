using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Defines a protobuf message with one required interactable flag as field 1, always serialized
/// even when false. A changing assignment sets IsChanged and raises a property notification.
/// </summary>
[ProtoContract]
public class SetInteractable : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private bool _interactable;

    [ProtoMember(1, IsRequired = true)]
    public bool interactable
    {
        get { return this._interactable; }
        set
        {
            if (this._interactable == value)
                return;
            this._interactable = value;
            this.IsChanged = true;
            this.OnPropertyChanged("interactable");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
