/*
 * Defines a protobuf message with one required Vector3 tint as field 1. A changing assignment sets
 * IsChanged and raises a notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetTint : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private Vector3 _tint;

    [ProtoMember(1, IsRequired = true)]
    public Vector3 tint
    {
        get { return this._tint; }
        set
        {
            // object.Equals treats two nulls as equal and otherwise uses the Vector3 type's own
            // Equals.
            if (object.Equals(this._tint, value))
                return;
            this._tint = value;
            this.IsChanged = true;
            this.OnPropertyChanged("tint");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
