/*
 * Defines a protobuf message with one required float progress value as field 1, always written.
 * The setter ignores equal values and otherwise sets IsChanged and raises a notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetPregnancyProgress : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private float _pregnancy_progress;

    [ProtoMember(1, IsRequired = true)]
    public float pregnancy_progress
    {
        get { return this._pregnancy_progress; }
        set
        {
            if (this._pregnancy_progress == value)
                return;
            this._pregnancy_progress = value;
            this.IsChanged = true;
            this.OnPropertyChanged("pregnancy_progress");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
