/*
 * Wraps LocalizedString messages as repeated field 1, keeping unknown fields in the extension
 * object; editing the plain list raises no change notification.
 */
namespace EA.Draneto.Network;

using global::ProtoBuf;
using SolneNia.ViewModels;

[global::ProtoBuf.ProtoContract()]
public class LocalizedStringValidate : ViewModelBase, global::ProtoBuf.IExtensible
{
    private global::ProtoBuf.IExtension? __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [global::ProtoBuf.ProtoMember(1)]
    public List<LocalizedString> localized_strings { get; } = new List<LocalizedString>();
}
