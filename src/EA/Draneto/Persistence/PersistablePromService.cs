/*
 * Persists prom state as a protobuf-net contract made of two id arrays and two optional 64-bit
 * values. Each setter skips an equal value; otherwise it stores the value, sets IsChanged and
 * notifies. The optional fields stay null until set, and their ShouldSerialize methods keep unset
 * ones off the wire. The Reset methods return those fields to that unset state.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence {
  [ProtoContract]
  public class PersistablePromService : ViewModelBase, IExtensible {
    private ulong[] __pbn__prom_attendee_ids;
    private ulong? __pbn__cleanup_prom_alarm_time;
    private ulong? __pbn__prom_zone_id;
    private ulong[] __pbn__skipping_prom_ids;

    /// <summary>
    /// Tag 1 with FixedSize encodes each id as 8 fixed bytes. Tag numbers are what saved data is
    /// keyed on, so renumbering them breaks reading existing data.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong[] prom_attendee_ids {
      get => __pbn__prom_attendee_ids;
      set {
        if (Equals(__pbn__prom_attendee_ids, value)) {
          return;
        }
        __pbn__prom_attendee_ids = value;
        IsChanged                = true;
        OnPropertyChanged(nameof(prom_attendee_ids));
      }
    }

    [ProtoMember(2)]
    public ulong cleanup_prom_alarm_time {
      get => __pbn__cleanup_prom_alarm_time ?? 0UL;
      set {
        // This compares against the getter, which maps null to 0. Assigning 0 to an unset field
        // therefore returns here, and the field stays unserialized.
        if (cleanup_prom_alarm_time == value) {
          return;
        }
        __pbn__cleanup_prom_alarm_time = value;
        IsChanged                      = true;
        OnPropertyChanged(nameof(cleanup_prom_alarm_time));
      }
    }

    public bool ShouldSerializecleanup_prom_alarm_time() => __pbn__cleanup_prom_alarm_time != null;

    /// <summary>
    /// This clears the field without setting IsChanged or notifying, unlike the setter.
    /// </summary>
    public void Resetcleanup_prom_alarm_time() => __pbn__cleanup_prom_alarm_time = null;

    [ProtoMember(3)]
    public ulong prom_zone_id {
      get => __pbn__prom_zone_id ?? 0UL;
      set {
        if (prom_zone_id == value) {
          return;
        }
        __pbn__prom_zone_id = value;
        IsChanged           = true;
        OnPropertyChanged(nameof(prom_zone_id));
      }
    }

    public bool ShouldSerializeprom_zone_id() => __pbn__prom_zone_id != null;

    public void Resetprom_zone_id() => __pbn__prom_zone_id = null;

    [ProtoMember(4, DataFormat = DataFormat.FixedSize)]
    public ulong[] skipping_prom_ids {
      get => __pbn__skipping_prom_ids;
      set {
        if (Equals(__pbn__skipping_prom_ids, value)) {
          return;
        }
        __pbn__skipping_prom_ids = value;
        IsChanged                = true;
        OnPropertyChanged(nameof(skipping_prom_ids));
      }
    }
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
