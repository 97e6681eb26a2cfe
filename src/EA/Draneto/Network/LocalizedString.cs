/*
 * Pairs a required hash with an ordered token list for protobuf serialization on a change-tracking
 * view model.
 */
namespace EA.Draneto.Network;

using global::ProtoBuf;
using SolneNia.ViewModels;

[global::ProtoBuf.ProtoContract()]
public class LocalizedString : ViewModelBase, global::ProtoBuf.IExtensible
{
    private global::ProtoBuf.IExtension? __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Not nullable and marked required, so field 1 is always written, including when it is 0.
    /// </summary>
    private uint hashValue = default;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public uint hash
    {
        get => hashValue;
        set
        {
            if (this.hashValue == value) return;
            this.hashValue = value;
            this.IsChanged = true;
            OnPropertyChanged(nameof(this.hash));
        }
    }

    /// <summary>
    /// Get-only list that protobuf-net fills in place; adding or removing tokens neither sets
    /// IsChanged nor raises a notification.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2)]
    public List<LocalizedStringToken> tokens { get; } = new List<LocalizedStringToken>();
}
