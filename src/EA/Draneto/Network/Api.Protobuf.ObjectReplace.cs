/*
 * Carries one optional ulong, replacement_id, as field 1, kept in a nullable field so that an
 * unset id reads 0 and is not written.
 */
using System.Xml.Serialization;
namespace EA.Draneto.Network {
  [global::ProtoBuf.ProtoContract()]
  public class ObjectReplace : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  
    /// <summary>
    /// FixedSize makes this fixed64: tag 09 plus eight little-endian bytes, nine bytes for any
    /// value. A varint would take two bytes for 300 but ten for ulong.MaxValue.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong replacement_id {
      get => __pbn__replacement_id ?? default(ulong);
      set
      {
        if (replacement_id == value) return;
        __pbn__replacement_id = value;
        IsChanged = true;
        OnPropertyChanged("replacement_id");
      }
    }
    public bool ShouldSerializereplacement_id() => __pbn__replacement_id != null;
    public void Resetreplacement_id() => __pbn__replacement_id = null;
    private ulong? __pbn__replacement_id;
  
  }
}
