/*
 * Root record holding the list of rabbit hole records; the list is get-only, and protobuf-net
 * appends decoded entries into it.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class PersistableRabbitHoleService : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;

    [ProtoMember(1)]
    public List<RabbitHoleData> rabbit_holes { get; } = new List<RabbitHoleData>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }
  }
}
