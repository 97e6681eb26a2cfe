/*
 * Carries one required ulong, object_id, as field 1, behind the same change-tracking setter.
 */
using System.Xml.Serialization;
namespace EA.Draneto.Network {
  [global::ProtoBuf.ProtoContract()]
  public class ObjectReset : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  
    /// <summary>
    /// IsRequired makes protobuf-net write the value even when it is the initial 0, as tag 08
    /// followed by the value's varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public ulong object_id {
      get => _object_id;
      set
      {
        if (_object_id == value) return;
        _object_id = value;
        IsChanged = true;
        OnPropertyChanged("object_id");
      }
    }
    private ulong _object_id = default;
  
  }
}
