/*
 * Five protobuf-net message contracts that also act as change-tracking view models. Each property
 * setter ignores a value equal to the current one; otherwise it stores the value, sets the
 * inherited IsChanged flag and raises OnPropertyChanged with the property name. Required fields
 * use plain backing fields and are always written. Optional fields use nullable backing fields
 * paired with ShouldSerialize and Reset methods, which protobuf-net checks to decide whether to
 * write each field. Every class keeps an extension object so that fields it does not declare
 * survive being read and written again.
 */
#pragma warning disable CS0612, CS0618, CS1591, CS3021, IDE0079
#region Designer generated code

using ProtoBuf;
using System;
using System.ComponentModel;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
  /// <summary>
  /// Two required ids and nine optional settings. The numbers 1 to 11 in ProtoMember are the wire
  /// tags, so renumbering or reusing one makes data written earlier unreadable or misread.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SituationAssignmentData : ViewModelBase, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds the unknown-field data for this instance. It stays null until protobuf-net requests it
    /// with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;

    /// <summary>
    /// The field is passed by ref so the Extensible helper can create it lazily and store it back.
    /// Because this is an explicit interface implementation, it can only be called through
    /// IExtensible.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong __pbn__sim_id;
    /// <summary>
    /// IsRequired means the value is written even when it is 0. FixedSize encodes it as fixed64,
    /// which always takes 8 bytes, instead of a varint. For example, id 1 takes 1 byte as a varint
    /// and 8 bytes here, while ids with high bits set take up to 10 bytes as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong sim_id
    {
      get => __pbn__sim_id;
      set
      {
        // Assigning the same id again returns here, so it neither sets IsChanged nor raises a
        // notification.
        if (__pbn__sim_id == value) return;
        __pbn__sim_id = value;
        IsChanged = true;
        OnPropertyChanged("sim_id");
      }
    }

    private ulong __pbn__job_type_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong job_type_id
    {
      get => __pbn__job_type_id;
      set
      {
        if (__pbn__job_type_id == value) return;
        __pbn__job_type_id = value;
        IsChanged = true;
        OnPropertyChanged("job_type_id");
      }
    }

    /// <summary>
    /// The nullable backing field separates "never set" from "set to 0": while it is null, tag 3 is
    /// left out on write.
    /// </summary>
    private uint? __pbn__purpose;
    [global::ProtoBuf.ProtoMember(3)]
    public uint purpose
    {
      // The getter turns unset into 0, so a reader cannot tell unset from an explicit zero;
      // ShouldSerializepurpose can.
      get => __pbn__purpose ?? default(uint);
      set
      {
        // This compares against the getter, not the backing field. Assigning 0 to an unset field
        // therefore returns early, keeping it null, unwritten and not marked changed.
        if (purpose == value) return;
        __pbn__purpose = value;
        IsChanged = true;
        OnPropertyChanged("purpose");
      }
    }
    /// <summary>
    /// protobuf-net finds this method by its naming pattern; false means tag 3 is skipped when
    /// writing.
    /// </summary>
    public bool ShouldSerializepurpose() => __pbn__purpose != null;
    /// <summary>
    /// Reset returns the field to unset without touching IsChanged or raising a notification.
    /// </summary>
    public void Resetpurpose() => __pbn__purpose = null;

    private ulong? __pbn__role_state_type_id;
    /// <summary>
    /// Optional here, whereas the field of the same name in SituationJobAndRoleState is required.
    /// Both use the same fixed64 encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong role_state_type_id
    {
      get => __pbn__role_state_type_id ?? default(ulong);
      set
      {
        if (role_state_type_id == value) return;
        __pbn__role_state_type_id = value;
        IsChanged = true;
        OnPropertyChanged("role_state_type_id");
      }
    }
    public bool ShouldSerializerole_state_type_id() => __pbn__role_state_type_id != null;
    public void Resetrole_state_type_id() => __pbn__role_state_type_id = null;

    private uint? __pbn__spawning_option;
    [global::ProtoBuf.ProtoMember(5)]
    public uint spawning_option
    {
      get => __pbn__spawning_option ?? default(uint);
      set
      {
        if (spawning_option == value) return;
        __pbn__spawning_option = value;
        IsChanged = true;
        OnPropertyChanged("spawning_option");
      }
    }
    public bool ShouldSerializespawning_option() => __pbn__spawning_option != null;
    public void Resetspawning_option() => __pbn__spawning_option = null;

    private uint? __pbn__request_priority;
    [global::ProtoBuf.ProtoMember(6)]
    public uint request_priority
    {
      get => __pbn__request_priority ?? default(uint);
      set
      {
        if (request_priority == value) return;
        __pbn__request_priority = value;
        IsChanged = true;
        OnPropertyChanged("request_priority");
      }
    }
    public bool ShouldSerializerequest_priority() => __pbn__request_priority != null;
    public void Resetrequest_priority() => __pbn__request_priority = null;

    /// <summary>
    /// The same pattern applies to bool: assigning false while the field is unset keeps the backing
    /// field null, so ShouldSerialize stays false.
    /// </summary>
    private bool? __pbn__expectation_preference;
    [global::ProtoBuf.ProtoMember(7)]
    public bool expectation_preference
    {
      get => __pbn__expectation_preference ?? default(bool);
      set
      {
        if (expectation_preference == value) return;
        __pbn__expectation_preference = value;
        IsChanged = true;
        OnPropertyChanged("expectation_preference");
      }
    }
    public bool ShouldSerializeexpectation_preference() => __pbn__expectation_preference != null;
    public void Resetexpectation_preference() => __pbn__expectation_preference = null;

    private bool? __pbn__accept_alternate_sim;
    [global::ProtoBuf.ProtoMember(8)]
    public bool accept_alternate_sim
    {
      get => __pbn__accept_alternate_sim ?? default(bool);
      set
      {
        if (accept_alternate_sim == value) return;
        __pbn__accept_alternate_sim = value;
        IsChanged = true;
        OnPropertyChanged("accept_alternate_sim");
      }
    }
    public bool ShouldSerializeaccept_alternate_sim() => __pbn__accept_alternate_sim != null;
    public void Resetaccept_alternate_sim() => __pbn__accept_alternate_sim = null;

    private uint? __pbn__common_blacklist_categories;
    [global::ProtoBuf.ProtoMember(9)]
    public uint common_blacklist_categories
    {
      get => __pbn__common_blacklist_categories ?? default(uint);
      set
      {
        if (common_blacklist_categories == value) return;
        __pbn__common_blacklist_categories = value;
        IsChanged = true;
        OnPropertyChanged("common_blacklist_categories");
      }
    }
    public bool ShouldSerializecommon_blacklist_categories() => __pbn__common_blacklist_categories != null;
    public void Resetcommon_blacklist_categories() => __pbn__common_blacklist_categories = null;

    private bool? __pbn__elevated_importance_override;
    [global::ProtoBuf.ProtoMember(10)]
    public bool elevated_importance_override
    {
      get => __pbn__elevated_importance_override ?? default(bool);
      set
      {
        if (elevated_importance_override == value) return;
        __pbn__elevated_importance_override = value;
        IsChanged = true;
        OnPropertyChanged("elevated_importance_override");
      }
    }
    public bool ShouldSerializeelevated_importance_override() => __pbn__elevated_importance_override != null;
    public void Resetelevated_importance_override() => __pbn__elevated_importance_override = null;

    private bool? __pbn__reservation;
    [global::ProtoBuf.ProtoMember(11)]
    public bool reservation
    {
      get => __pbn__reservation ?? default(bool);
      set
      {
        if (reservation == value) return;
        __pbn__reservation = value;
        IsChanged = true;
        OnPropertyChanged("reservation");
      }
    }
    public bool ShouldSerializereservation() => __pbn__reservation != null;
    public void Resetreservation() => __pbn__reservation = null;

  }

  /// <summary>
  /// Both fields are optional, so a fresh instance writes no fields at all apart from any extension
  /// data it carries.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SituationSimpleSeedlingData : ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private uint? __pbn__phase_index;
    [global::ProtoBuf.ProtoMember(1)]
    public uint phase_index
    {
      get => __pbn__phase_index ?? default(uint);
      set
      {
        if (phase_index == value) return;
        __pbn__phase_index = value;
        IsChanged = true;
        OnPropertyChanged("phase_index");
      }
    }
    public bool ShouldSerializephase_index() => __pbn__phase_index != null;
    public void Resetphase_index() => __pbn__phase_index = null;

    /// <summary>
    /// The nullable float follows the same unset/default rules, with 0.0 as the default.
    /// </summary>
    private float? __pbn__remaining_phase_time;
    [global::ProtoBuf.ProtoMember(2)]
    public float remaining_phase_time
    {
      get => __pbn__remaining_phase_time ?? default(float);
      set
      {
        // Float equality drives this check. NaN never equals itself, so assigning NaN always marks
        // the object changed and notifies, even when it is already NaN. Assigning 0.0 while unset
        // returns early.
        if (remaining_phase_time == value) return;
        __pbn__remaining_phase_time = value;
        IsChanged = true;
        OnPropertyChanged("remaining_phase_time");
      }
    }
    public bool ShouldSerializeremaining_phase_time() => __pbn__remaining_phase_time != null;
    public void Resetremaining_phase_time() => __pbn__remaining_phase_time = null;

  }

  /// <summary>
  /// Two opaque byte payloads that this class stores and passes on without reading them.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SituationComplexSeedlingData : ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private byte[] __pbn__situation_custom_data;
    [global::ProtoBuf.ProtoMember(1)]
    public byte[] situation_custom_data
    {
      get => __pbn__situation_custom_data;
      set
      {
        // object.Equals on arrays compares references. A new array with the same bytes counts as a
        // change. Editing the stored array in place raises nothing and leaves IsChanged unchanged,
        // because the instance holds the caller's array without copying it.
        if (object.Equals(situation_custom_data, value)) return;
        __pbn__situation_custom_data = value;
        IsChanged = true;
        OnPropertyChanged("situation_custom_data");
      }
    }
    /// <summary>
    /// Only null counts as unset; an empty non-null array passes this check and is written.
    /// </summary>
    public bool ShouldSerializesituation_custom_data() => __pbn__situation_custom_data != null;
    public void Resetsituation_custom_data() => __pbn__situation_custom_data = null;

    private byte[] __pbn__state_custom_data;
    [global::ProtoBuf.ProtoMember(2)]
    public byte[] state_custom_data
    {
      get => __pbn__state_custom_data;
      set
      {
        // This uses the same reference comparison as situation_custom_data, so replacing the array
        // with an equal copy still marks a change.
        if (object.Equals(state_custom_data, value)) return;
        __pbn__state_custom_data = value;
        IsChanged = true;
        OnPropertyChanged("state_custom_data");
      }
    }
    public bool ShouldSerializestate_custom_data() => __pbn__state_custom_data != null;
    public void Resetstate_custom_data() => __pbn__state_custom_data = null;

  }

  /// <summary>
  /// The job and role state ids are required and fixed64; the loot actions id is optional.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SituationJobAndRoleState : ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong __pbn__job_type_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong job_type_id
    {
      get => __pbn__job_type_id;
      set
      {
        if (__pbn__job_type_id == value) return;
        __pbn__job_type_id = value;
        IsChanged = true;
        OnPropertyChanged("job_type_id");
      }
    }

    private ulong __pbn__role_state_type_id;
    /// <summary>
    /// Required and fixed64, so the full 8 bytes are written even when the id is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong role_state_type_id
    {
      get => __pbn__role_state_type_id;
      set
      {
        if (__pbn__role_state_type_id == value) return;
        __pbn__role_state_type_id = value;
        IsChanged = true;
        OnPropertyChanged("role_state_type_id");
      }
    }

    /// <summary>
    /// Optional; while null, tag 3 is left out. Assigning 0 while unset leaves it null, because the
    /// setter compares through the getter.
    /// </summary>
    private ulong? __pbn__emotional_loot_actions_type_id;
    [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong emotional_loot_actions_type_id
    {
      get => __pbn__emotional_loot_actions_type_id ?? default(ulong);
      set
      {
        if (emotional_loot_actions_type_id == value) return;
        __pbn__emotional_loot_actions_type_id = value;
        IsChanged = true;
        OnPropertyChanged("emotional_loot_actions_type_id");
      }
    }
    public bool ShouldSerializeemotional_loot_actions_type_id() => __pbn__emotional_loot_actions_type_id != null;
    public void Resetemotional_loot_actions_type_id() => __pbn__emotional_loot_actions_type_id = null;

  }

  /// <summary>
  /// Pairs a required id with an optional localized name.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SituationSpecialObject : ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong __pbn__definition_id;
    /// <summary>
    /// This is required like the other ids, but it has no DataFormat, so it is written as a varint,
    /// not fixed64. Changing it to FixedSize would change the wire type and break reading data
    /// already written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public ulong definition_id
    {
      get => __pbn__definition_id;
      set
      {
        if (__pbn__definition_id == value) return;
        __pbn__definition_id = value;
        IsChanged = true;
        OnPropertyChanged("definition_id");
      }
    }

    /// <summary>
    /// A plain reference with no ShouldSerialize pair; protobuf-net skips null members, so leaving
    /// it null omits tag 2.
    /// </summary>
    private Network.LocalizedString __pbn__name;
    [global::ProtoBuf.ProtoMember(2)]
    public Network.LocalizedString name
    {
      get => __pbn__name;
      set
      {
        // object.Equals(null, null) is true, so clearing an already null name does nothing.
        // Otherwise the result depends on how LocalizedString defines Equals, which falls back to
        // reference equality if it does not override it.
        if (object.Equals(__pbn__name, value)) return;
        __pbn__name = value;
        IsChanged = true;
        OnPropertyChanged("name");
      }
    }

  }
}
#endregion
#pragma warning restore CS0612, CS0618, CS1591, CS3021, IDE0079
