/*
 * Defines a protobuf message with one required float scale as field 1, always written. A changing
 * assignment sets IsChanged and raises a property notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetScale : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private float _scale;

    [ProtoMember(1, IsRequired = true)]
    public float scale
    {
        get { return this._scale; }
        set
        {
            if (this._scale == value)
                return;
            this._scale = value;
            this.IsChanged = true;
            this.OnPropertyChanged("scale");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
