/*
 * Defines a protobuf message with one required ResourceKey as field 1. A changing assignment sets
 * IsChanged and raises a notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetSlot : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private ResourceKey _key;

    [ProtoMember(1, IsRequired = true)]
    public ResourceKey key
    {
        get { return this._key; }
        set
        {
            // The static object.Equals treats two nulls as equal and otherwise calls ResourceKey's
            // Equals.
            if (object.Equals(this._key, value))
                return;
            this._key = value;
            this.IsChanged = true;
            this.OnPropertyChanged("key");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
