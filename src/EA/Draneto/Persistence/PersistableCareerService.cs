/*
 * Stores a set of 64-bit zone ids in a protobuf-net contract. Assigning a different array sets
 * IsChanged and raises a change notification, and unknown fields read from the wire are kept so
 * they survive a later write.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence {
  [ProtoContract]
  public class PersistableCareerService : ViewModelBase, IExtensible {
    private ulong[] __pbn__subvenue_zone_ids;

    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong[] subvenue_zone_ids {
      get => __pbn__subvenue_zone_ids;
      set {
        // Array Equals compares references, so writing into the existing array changes neither
        // IsChanged nor what listeners see.
        if (Equals(__pbn__subvenue_zone_ids, value)) {
          return;
        }
        __pbn__subvenue_zone_ids = value;
        IsChanged                = true;
        OnPropertyChanged(nameof(subvenue_zone_ids));
      }
    }
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
