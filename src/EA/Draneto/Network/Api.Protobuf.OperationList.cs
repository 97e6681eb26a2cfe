/*
 * Wraps a repeated list of Operation messages under field 1, the form in which ObjectCreate
 * carries them as its required operation_list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace EA.Draneto.Network {
  [global::ProtoBuf.ProtoContract()]
  public class OperationList : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  
    /// <summary>
    /// Never null and never replaced; protobuf-net appends decoded Operations to it, each as a
    /// separate entry with tag 0A, and list edits raise no change notification.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Operation> _operations = new();
    [global::ProtoBuf.ProtoMember(1)]
    public global::System.Collections.Generic.List<Operation> operations {
      get => _operations;
    }
  
  }
}
