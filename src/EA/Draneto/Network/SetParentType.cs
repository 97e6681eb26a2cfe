/*
 * Defines a protobuf message with two required fields: an unsigned type code as field 1 and a
 * 64-bit location as field 2. Both are always written, even when 0. Each setter skips equal values
 * and otherwise sets IsChanged and raises a notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetParentType : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private uint _parent_type;
    private ulong _parent_location;

    [ProtoMember(1, IsRequired = true)]
    public uint parent_type
    {
        get { return this._parent_type; }
        set
        {
            if (this._parent_type == value)
                return;
            this._parent_type = value;
            this.IsChanged = true;
            this.OnPropertyChanged("parent_type");
        }
    }

    [ProtoMember(2, IsRequired = true)]
    public ulong parent_location
    {
        get { return this._parent_location; }
        set
        {
            // Casting both sides to long compares the same 64 bits, so the result matches
            // comparing the ulong values directly. For example, ulong.MaxValue becomes -1 on both
            // sides.
            if ((long)this._parent_location == (long)value)
                return;
            this._parent_location = value;
            this.IsChanged = true;
            this.OnPropertyChanged("parent_location");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
