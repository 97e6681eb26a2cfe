/*
 * Keeps a single array of secret ids in a protobuf-net contract, flagging a change and notifying
 * only when a different array reference is assigned.
 */
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence {
  [ProtoContract]
  public class PersistableSimSecretsService : ViewModelBase, IExtensible {
    private ulong[] __pbn__unavailable_secrets;

    /// <summary>
    /// No DataFormat is given, so elements use protobuf-net's default varint encoding rather than
    /// fixed 8-byte values.
    /// </summary>
    [ProtoMember(1)]
    public ulong[] unavailable_secrets {
      get => __pbn__unavailable_secrets;
      set {
        if (Equals(__pbn__unavailable_secrets, value)) {
          return;
        }
        __pbn__unavailable_secrets = value;
        IsChanged                  = true;
        OnPropertyChanged(nameof(unavailable_secrets));
      }
    }
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
