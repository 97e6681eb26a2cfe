/*
 * Persists the list of pivotal moments in a protobuf-net contract and keeps unknown fields in an
 * extension store.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence {
  [ProtoContract]
  public class PersistableTutorialService : ViewModelBase, IExtensible {
    /// <summary>
    /// The list is getter-only and created up front, so deserialization fills this same instance
    /// and the property is never null.
    /// </summary>
    [ProtoMember(1)]
    public List<PivotalMoment> pivotal_moments { get; } = new List<PivotalMoment>();
    private IExtension         __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
