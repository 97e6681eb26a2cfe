/*
 * Defines a protobuf message with one required flag as field 1, written even when false. The
 * setter ignores equal values and otherwise sets IsChanged and raises a notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetDyed : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private bool _is_dyed;

    [ProtoMember(1, IsRequired = true)]
    public bool is_dyed
    {
        get { return this._is_dyed; }
        set
        {
            if (this._is_dyed == value)
                return;
            this._is_dyed = value;
            this.IsChanged = true;
            this.OnPropertyChanged("is_dyed");
        }
    }

    /// <summary>
    /// Unrecognized wire fields are kept here; the extension object is created only when
    /// createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
