/*
 * Defines a protobuf message with one required ResourceKey as field 1. An assignment that changes
 * the key sets IsChanged and raises a change notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetFootprint : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private ResourceKey _key;

    [ProtoMember(1, IsRequired = true)]
    public ResourceKey key
    {
        get { return this._key; }
        set
        {
            // object.Equals returns true for two nulls and false when only one side is null. In
            // every other case it defers to ResourceKey's own Equals.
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
