/*
 * Persists what a venue restore needs as three optional 64-bit fields of a protobuf-net contract:
 * a zone id, an alarm time and a type id. Each field reads as 0 while its backing value is null. A
 * setter stores a differing value, sets IsChanged and notifies. The matching ShouldSerialize
 * method lets a field be written only once its backing value is non-null.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence {
  [ProtoContract]
  public class PersistableVenueGameService : ViewModelBase, IExtensible {
    private ulong? __pbn__venue_restore_zone_id;
    private ulong? __pbn__venue_restore_alarm_time;
    private ulong? __pbn__venue_restore_type_id;

    [ProtoMember(1)]
    public ulong venue_restore_zone_id {
      get => __pbn__venue_restore_zone_id ?? 0UL;
      set {
        // For example, while the field is unset, assigning 0 returns here and nothing is written.
        // Assigning 5 and then 0 stores an explicit 0, which is non-null and so is written.
        if (venue_restore_zone_id == value) {
          return;
        }
        __pbn__venue_restore_zone_id = value;
        IsChanged                    = true;
        OnPropertyChanged(nameof(venue_restore_zone_id));
      }
    }

    public bool ShouldSerializevenue_restore_zone_id() => __pbn__venue_restore_zone_id != null;

    public void Resetvenue_restore_zone_id() => __pbn__venue_restore_zone_id = null;

    [ProtoMember(2)]
    public ulong venue_restore_alarm_time {
      get => __pbn__venue_restore_alarm_time ?? 0UL;
      set {
        if (venue_restore_alarm_time == value) {
          return;
        }
        __pbn__venue_restore_alarm_time = value;
        IsChanged                       = true;
        OnPropertyChanged(nameof(venue_restore_alarm_time));
      }
    }

    /// <summary>
    /// protobuf-net finds this method by name before writing tag 2, so the ShouldSerialize prefix
    /// plus the exact property name must stay matched.
    /// </summary>
    public bool ShouldSerializevenue_restore_alarm_time() => __pbn__venue_restore_alarm_time != null;

    public void Resetvenue_restore_alarm_time() => __pbn__venue_restore_alarm_time = null;

    [ProtoMember(3)]
    public ulong venue_restore_type_id {
      get => __pbn__venue_restore_type_id ?? 0UL;
      set {
        if (venue_restore_type_id == value) {
          return;
        }
        __pbn__venue_restore_type_id = value;
        IsChanged                    = true;
        OnPropertyChanged(nameof(venue_restore_type_id));
      }
    }

    public bool ShouldSerializevenue_restore_type_id() => __pbn__venue_restore_type_id != null;

    /// <summary>
    /// This returns the field to unset without raising a notification or touching IsChanged.
    /// </summary>
    public void Resetvenue_restore_type_id() => __pbn__venue_restore_type_id = null;
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
