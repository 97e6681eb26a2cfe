/*
 * Defines a protobuf message carrying one optional unsigned flags value as field 1. The value is
 * kept in a nullable backing field, reads as 0 while unset, and is written only when
 * ShouldSerializevisibility_flags finds it set.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetVisibilityFlags : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private uint? __pbn__visibility_flags;

    [ProtoMember(1)]
    public uint visibility_flags
    {
        get { return this.__pbn__visibility_flags.GetValueOrDefault(); }
        set
        {
            // Assigning 0 while the field is unset matches the getter's default and returns here,
            // so the field stays absent.
            if ((int)this.visibility_flags == (int)value)
                return;
            this.__pbn__visibility_flags = new uint?(value);
            this.IsChanged = true;
            this.OnPropertyChanged("visibility_flags");
        }
    }

    public bool ShouldSerializevisibility_flags() => this.__pbn__visibility_flags.HasValue;

    public void Resetvisibility_flags() => this.__pbn__visibility_flags = new uint?();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
