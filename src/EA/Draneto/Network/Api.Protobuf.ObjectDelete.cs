/*
 * Carries a single optional float, fade_duration, as field 1, using the nullable-backed optional
 * pattern with ShouldSerialize and Reset.
 */
using System.Xml.Serialization;
namespace EA.Draneto.Network {
  [global::ProtoBuf.ProtoContract()]
  public class ObjectDelete : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  
    [global::ProtoBuf.ProtoMember(1)]
    public float fade_duration {
      get => __pbn__fade_duration ?? default(float);
      set
      {
        // Float == decides the early return. Unset reads 0, so assigning 0 or -0 leaves the field
        // unset, while NaN never equals itself and is always stored as a change.
        if (fade_duration == value) return;
        __pbn__fade_duration = value;
        IsChanged = true;
        OnPropertyChanged("fade_duration");
      }
    }
    public bool ShouldSerializefade_duration() => __pbn__fade_duration != null;
    public void Resetfade_duration() => __pbn__fade_duration = null;
    private float? __pbn__fade_duration;
  
  }
}
