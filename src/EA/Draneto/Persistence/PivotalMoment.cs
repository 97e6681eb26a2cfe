/*
 * Describes a pivotal moment and its trigger states as nested protobuf-net contracts. Each
 * PivotalMoment holds scalar ids and counters, an optional seed message and a list of
 * ActivationTriggerStatus entries. Scalars sit in nullable backing fields, so unset values read as
 * 0 or false yet stay off the wire through their ShouldSerialize methods. Every setter ignores
 * equal values; otherwise it stores the value, sets IsChanged and raises a notification. The
 * trigger list is edited directly and bypasses that path. Both types keep unknown wire fields in
 * their own extension store.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence {
  /// <summary>
  /// Holds one trigger's id and whether it is satisfied, stored as an element of
  /// PivotalMoment.triggers.
  /// </summary>
  [ProtoContract]
  public class ActivationTriggerStatus : ViewModelBase, IExtensible {
    private uint?    __pbn__trigger_id;
    private bool?    __pbn__satisfied;
    private IExtension __pbn__extensionData;

    [ProtoMember(1)]
    public uint trigger_id {
      get => __pbn__trigger_id ?? 0U;
      set {
        if (trigger_id == value) {
          return;
        }
        __pbn__trigger_id = value;
        IsChanged         = true;
        OnPropertyChanged(nameof(trigger_id));
      }
    }

    public bool ShouldSerializetrigger_id() => __pbn__trigger_id != null;

    public void Resettrigger_id() => __pbn__trigger_id = null;

    [ProtoMember(2)]
    public bool satisfied {
      // A satisfied flag that was never set reads false, so assigning false returns early and
      // leaves it unwritten. Assigning true and then false stores an explicit false, which is
      // written.
      get => __pbn__satisfied ?? false;
      set {
        if (satisfied == value) {
          return;
        }
        __pbn__satisfied = value;
        IsChanged        = true;
        OnPropertyChanged(nameof(satisfied));
      }
    }

    public bool ShouldSerializesatisfied() => __pbn__satisfied != null;

    public void Resetsatisfied() => __pbn__satisfied = null;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [ProtoContract]
  public class PivotalMoment : ViewModelBase, IExtensible {
    private ulong?              __pbn__household_id;
    private ulong?              __pbn__remaining_ticks;
    private SituationSeedData   __pbn__situation_seed;
    private uint?               __pbn__activation_status;
    private ulong?              __pbn__pivotal_moment_id;
    private ulong?              __pbn__activation_trigger_id;
    private IExtension          __pbn__extensionData;

    /// <summary>
    /// Tag 5 is declared first, but member order in the class does not affect the wire. The list is
    /// getter-only, so deserialization appends to it, and Add or Remove calls never set IsChanged.
    /// </summary>
    [ProtoMember(5)]
    public List<ActivationTriggerStatus> triggers { get; } = new List<ActivationTriggerStatus>();

    /// <summary>
    /// FixedSize writes this id as a fixed 8-byte value whatever its size, unlike the varint
    /// scalars below.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong household_id {
      get => __pbn__household_id ?? 0UL;
      set {
        if (household_id == value) {
          return;
        }
        __pbn__household_id = value;
        IsChanged           = true;
        OnPropertyChanged(nameof(household_id));
      }
    }

    public bool ShouldSerializehousehold_id() => __pbn__household_id != null;

    public void Resethousehold_id() => __pbn__household_id = null;

    [ProtoMember(2)]
    public ulong remaining_ticks {
      get => __pbn__remaining_ticks ?? 0UL;
      set {
        if (remaining_ticks == value) {
          return;
        }
        __pbn__remaining_ticks = value;
        IsChanged              = true;
        OnPropertyChanged(nameof(remaining_ticks));
      }
    }

    public bool ShouldSerializeremaining_ticks() => __pbn__remaining_ticks != null;

    public void Resetremaining_ticks() => __pbn__remaining_ticks = null;

    [ProtoMember(3)]
    public SituationSeedData situation_seed {
      get => __pbn__situation_seed;
      set {
        // This uses static object.Equals, so assigning null over null, or the same instance again,
        // returns early. There is no ShouldSerialize method here because protobuf-net does not
        // write a null message.
        if (Equals(__pbn__situation_seed, value)) {
          return;
        }
        __pbn__situation_seed = value;
        IsChanged             = true;
        OnPropertyChanged(nameof(situation_seed));
      }
    }

    [ProtoMember(4)]
    public uint activation_status {
      get => __pbn__activation_status ?? 0U;
      set {
        if (activation_status == value) {
          return;
        }
        __pbn__activation_status = value;
        IsChanged                = true;
        OnPropertyChanged(nameof(activation_status));
      }
    }

    public bool ShouldSerializeactivation_status() => __pbn__activation_status != null;

    public void Resetactivation_status() => __pbn__activation_status = null;

    /// <summary>
    /// Tags 6 and 7 continue after the list's tag 5. Tag numbers identify fields in saved data, so
    /// reusing or renumbering them misreads existing saves.
    /// </summary>
    [ProtoMember(6)]
    public ulong pivotal_moment_id {
      get => __pbn__pivotal_moment_id ?? 0UL;
      set {
        if (pivotal_moment_id == value) {
          return;
        }
        __pbn__pivotal_moment_id = value;
        IsChanged                = true;
        OnPropertyChanged(nameof(pivotal_moment_id));
      }
    }

    public bool ShouldSerializepivotal_moment_id() => __pbn__pivotal_moment_id != null;

    public void Resetpivotal_moment_id() => __pbn__pivotal_moment_id = null;

    [ProtoMember(7)]
    public ulong activation_trigger_id {
      get => __pbn__activation_trigger_id ?? 0UL;
      set {
        if (activation_trigger_id == value) {
          return;
        }
        __pbn__activation_trigger_id = value;
        IsChanged                    = true;
        OnPropertyChanged(nameof(activation_trigger_id));
      }
    }

    public bool ShouldSerializeactivation_trigger_id() => __pbn__activation_trigger_id != null;

    public void Resetactivation_trigger_id() => __pbn__activation_trigger_id = null;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
