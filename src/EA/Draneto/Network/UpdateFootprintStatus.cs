/*
 * Defines a protobuf message with two required fields: a ResourceKey as field 1 and an enabled
 * flag as field 2, both always written. Each setter skips equal values and otherwise sets
 * IsChanged and raises a notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class UpdateFootprintStatus : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private ResourceKey _key;
    private bool _enabled;

    [ProtoMember(1, IsRequired = true)]
    public ResourceKey key
    {
        get { return this._key; }
        set
        {
            // object.Equals returns true for two nulls and false for one null. In every other case
            // it defers to ResourceKey's Equals.
            if (object.Equals(this._key, value))
                return;
            this._key = value;
            this.IsChanged = true;
            this.OnPropertyChanged("key");
        }
    }

    [ProtoMember(2, IsRequired = true)]
    public bool enabled
    {
        get { return this._enabled; }
        set
        {
            if (this._enabled == value)
                return;
            this._enabled = value;
            this.IsChanged = true;
            this.OnPropertyChanged("enabled");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
