/*
 * Wraps one repeated list of lot picker rows as a protobuf-net message; the list is get-only and
 * filled in place on decoding, and changes to it raise no property notification.
 */
namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class LotPickerData : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [global::ProtoBuf.ProtoMember(1, Name=@"row_data")]
    public global::System.Collections.Generic.List<LotPickerRowData> row_data { get; } = new global::System.Collections.Generic.List<LotPickerRowData>();

  }
}
