/*
 * Defines a protobuf message carrying an optional array of slot numbers as field 1, with change
 * tracking through ViewModelBase.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetDisabledSlots : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private uint[] _slots;

    [ProtoMember(1)]
    public uint[] slots
    {
        get { return this._slots; }
        set
        {
            // object.Equals compares array references, so a new array with identical contents
            // still counts as a change and raises the notification.
            if (object.Equals(this._slots, value))
                return;
            this._slots = value;
            this.IsChanged = true;
            this.OnPropertyChanged("slots");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
