/*
 * Defines a protobuf message with one required float opacity as field 1, always written. A
 * changing assignment sets IsChanged and raises a notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetOpacity : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private float _opacity;

    [ProtoMember(1, IsRequired = true)]
    public float opacity
    {
        get { return this._opacity; }
        set
        {
            // NaN never compares equal, so each assignment of NaN passes this check and raises a
            // notification.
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
