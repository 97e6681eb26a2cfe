/*
 * Defines a protobuf message carrying one required unsigned hash as field 1, written even when 0.
 * The setter skips equal values and otherwise marks IsChanged and notifies listeners.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetGeometryState : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private uint _state_name_hash;

    [ProtoMember(1, IsRequired = true)]
    public uint state_name_hash
    {
        get { return this._state_name_hash; }
        set
        {
            if (this._state_name_hash == value)
                return;
            this._state_name_hash = value;
            this.IsChanged = true;
            this.OnPropertyChanged("state_name_hash");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
