/*
 * Wraps a list of ObjectData as a protobuf-net message; ObjectData.unique_inventory holds one, so
 * objects and lists can nest in turn.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class ObjectList
  : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Getter-only and never null. Reading fills this list, and adding or removing entries raises
    /// no change notification.
    /// </summary>
    private List<ObjectData> __pbn__objects = new List<ObjectData>();
    [ProtoMember(1, IsRequired=false, Name=@"objects", DataFormat=DataFormat.Default)]
    public List<ObjectData> objects
    {
      get { return __pbn__objects; }
    }
  }
}
