/*
 * Defines a protobuf message with one required float opacity as field 1, always written. An
 * assignment that changes the value sets IsChanged and raises a notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetFadeablePartOpacity : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private float _opacity;

    [ProtoMember(1, IsRequired = true)]
    public float opacity
    {
        get { return this._opacity; }
        set
        {
            // This is plain float equality, and NaN never equals itself, so assigning NaN always
            // counts as a change.
            if (this._opacity == value)
                return;
            this._opacity = value;
            this.IsChanged = true;
            this.OnPropertyChanged("opacity");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
