#pragma warning disable CS1591, CA1812, CA1815

using System.Collections.Generic;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
  /// <summary>
  /// Message with a single repeated field of PlumbbobOverrideModelKey entries. It carries no scalar
  /// properties, so nothing in it sets IsChanged.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class PlumbbobSetPlumbbobOverrideModelKey : ViewModelBase, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds fields read from the wire whose numbers this class does not declare, so they can be
    /// written back out. It stays null until protobuf-net asks for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// Explicit interface implementation that protobuf-net calls; Extensible.GetExtensionObject
    /// allocates the holder into the ref field only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Field 1 is created empty with the object and has no setter, so protobuf-net appends decoded
    /// entries to this same list. Adding or removing items does not touch IsChanged or call
    /// OnPropertyChanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public List<EA.Draneto.Network.PlumbbobOverrideModelKey> overrides { get; }
      = new List<EA.Draneto.Network.PlumbbobOverrideModelKey>();

  }

  /// <summary>
  /// Failure message carrying a required handle and an optional numeric reason code.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class ServerResponseFailed : ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Backing field for a required member. Because it is not nullable, field 1 is written even
    /// when it is 0.
    /// </summary>
    private uint _handle;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public uint handle
    {
      get { return _handle; }
      set
      {
        // The early return keeps a repeated assignment of the same value from marking the object
        // changed or raising a notification.
        if (_handle == value)
          return;

        _handle = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(handle));
      }
    }

    /// <summary>
    /// A null value means field 2 was never set, and the field is then omitted from output. This is
    /// separate from an explicit 0.
    /// </summary>
    private uint? __pbn__reason;
    [global::ProtoBuf.ProtoMember(2)]
    public uint reason
    {
      // When the field is unset, the getter reads as 0, so callers cannot tell unset from 0
      // without ShouldSerializereason.
      get { return __pbn__reason ?? default; }
      set
      {
        // The comparison goes through the getter, not the backing field. On a fresh object,
        // setting reason = 0 matches the default 0 and returns early, so the field stays null and
        // unserialized. Setting reason = 2 stores 2, and ShouldSerializereason then returns true.
        if (reason == value)
          return;

        __pbn__reason = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(reason));
      }
    }
    /// <summary>
    /// protobuf-net finds this method by its name pattern and writes field 2 only when it returns
    /// true.
    /// </summary>
    public bool ShouldSerializereason() => __pbn__reason != null;
    /// <summary>
    /// Clears the field back to unset without setting IsChanged or calling OnPropertyChanged.
    /// </summary>
    public void Resetreason() => __pbn__reason = null;

    /// <summary>
    /// The reason property is typed uint, not Reason, so these values must be cast to compare with
    /// it. Values outside 1 to 3 are still stored as they arrive.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum Reason
    {
      REJECT_CLIENT_SELECT_MIXERINTERACTION = 1,
      REJECT_CLIENT_CANCEL_SUPERINTERACTION = 2,
      REJECT_CLIENT_SELECT_MIXER_INVALID = 3
    }

  }

  /// <summary>
  /// Per-sim message: a required 64-bit id plus optional names, flags, a visual type and a
  /// category. It is the element type of UpdateSelectableSims.sims.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SimPB : ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Required field 1; it is always serialized, including when it is 0.
    /// </summary>
    private ulong _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public ulong id
    {
      get { return _id; }
      set
      {
        if (_id == value)
          return;

        _id = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(id));
      }
    }

    /// <summary>
    /// Optional nested message. A null value means field 2 is absent on the wire.
    /// </summary>
    private GameInstanceInfoPB _instance_info;
    [global::ProtoBuf.ProtoMember(2)]
    public GameInstanceInfoPB instance_info
    {
      get { return _instance_info; }
      set
      {
        // The static object.Equals returns true for two nulls or the same instance. Otherwise it
        // uses the runtime type's Equals, which is reference equality unless GameInstanceInfoPB
        // overrides it.
        if (Equals(_instance_info, value))
          return;

        _instance_info = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(instance_info));
      }
    }

    /// <summary>
    /// A null string means unset. The DefaultValue attribute records that an unset name reads as an
    /// empty string.
    /// </summary>
    private string __pbn__firstname;
    [global::ProtoBuf.ProtoMember(3)]
    [global::System.ComponentModel.DefaultValue("")]
    public string firstname
    {
      // The getter never returns null, so binding code can rely on a non-null string.
      get { return __pbn__firstname ?? ""; }
      set
      {
        // The comparison uses the raw field, not the getter. On a fresh object, setting firstname
        // = "" compares null with "", finds them unequal and stores "". ShouldSerializefirstname
        // then returns true, and an empty field 3 is written. Assigning null clears the field back
        // to unset.
        if (string.Equals(__pbn__firstname, value, System.StringComparison.Ordinal))
          return;

        __pbn__firstname = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(firstname));
      }
    }
    public bool ShouldSerializefirstname() => __pbn__firstname != null;
    public void Resetfirstname() => __pbn__firstname = null;

    /// <summary>
    /// Same null-means-unset rules as firstname, applied to field 4.
    /// </summary>
    private string __pbn__lastname;
    [global::ProtoBuf.ProtoMember(4)]
    [global::System.ComponentModel.DefaultValue("")]
    public string lastname
    {
      get { return __pbn__lastname ?? ""; }
      set
      {
        if (string.Equals(__pbn__lastname, value, System.StringComparison.Ordinal))
          return;

        __pbn__lastname = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(lastname));
      }
    }
    public bool ShouldSerializelastname() => __pbn__lastname != null;
    public void Resetlastname() => __pbn__lastname = null;

    /// <summary>
    /// Optional flag. As with the other nullable flags, assigning false to an unset field leaves it
    /// unset, because the getter already reports false.
    /// </summary>
    private bool? __pbn__at_work;
    [global::ProtoBuf.ProtoMember(5)]
    public bool at_work
    {
      get { return __pbn__at_work ?? default; }
      set
      {
        if (at_work == value)
          return;

        __pbn__at_work = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(at_work));
      }
    }
    public bool ShouldSerializeat_work() => __pbn__at_work != null;
    public void Resetat_work() => __pbn__at_work = null;

    /// <summary>
    /// Optional field 6. Until it is set, readers see false.
    /// </summary>
    private bool? __pbn__is_selectable;
    [global::ProtoBuf.ProtoMember(6)]
    public bool is_selectable
    {
      get { return __pbn__is_selectable ?? default; }
      set
      {
        if (is_selectable == value)
          return;

        __pbn__is_selectable = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(is_selectable));
      }
    }
    public bool ShouldSerializeis_selectable() => __pbn__is_selectable != null;
    public void Resetis_selectable() => __pbn__is_selectable = null;

    /// <summary>
    /// Nullable enum field. When unset, the getter reports NORMAL, so assigning NORMAL to an unset
    /// field returns early and leaves it omitted from output.
    /// </summary>
    private SelectorVisualType? __pbn__selector_visual_type;
    [global::ProtoBuf.ProtoMember(7)]
    [global::System.ComponentModel.DefaultValue(SelectorVisualType.NORMAL)]
    public SelectorVisualType selector_visual_type
    {
      get { return __pbn__selector_visual_type ?? SelectorVisualType.NORMAL; }
      set
      {
        if (selector_visual_type == value)
          return;

        __pbn__selector_visual_type = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(selector_visual_type));
      }
    }
    public bool ShouldSerializeselector_visual_type() => __pbn__selector_visual_type != null;
    public void Resetselector_visual_type() => __pbn__selector_visual_type = null;

    /// <summary>
    /// Raw numeric field 8; the getter reports 0 while it is unset.
    /// </summary>
    private uint? __pbn__career_category;
    [global::ProtoBuf.ProtoMember(8)]
    public uint career_category
    {
      get { return __pbn__career_category ?? default; }
      set
      {
        if (career_category == value)
          return;

        __pbn__career_category = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(career_category));
      }
    }
    public bool ShouldSerializecareer_category() => __pbn__career_category != null;
    public void Resetcareer_category() => __pbn__career_category = null;
    
    /// <summary>
    /// Optional field 9; it follows the same unset-reads-false rule as the other flags.
    /// </summary>
    private bool? __pbn__can_care_for_toddler_at_home;
    [global::ProtoBuf.ProtoMember(9)]
    public bool can_care_for_toddler_at_home
    {
      get { return __pbn__can_care_for_toddler_at_home ?? default; }
      set
      {
        if (can_care_for_toddler_at_home == value)
          return;

        __pbn__can_care_for_toddler_at_home = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(can_care_for_toddler_at_home));
      }
    }
    public bool ShouldSerializecan_care_for_toddler_at_home() => __pbn__can_care_for_toddler_at_home != null;
    public void Resetcan_care_for_toddler_at_home() => __pbn__can_care_for_toddler_at_home = null;
    
    /// <summary>
    /// NORMAL is 0 and is also the getter's fallback, so an unset selector_visual_type and an
    /// explicit NORMAL read the same.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum SelectorVisualType
    {
      NORMAL = 0,
      OTHER = 1,
      BABY = 2,
      AT_WORK = 3,
      LATE_FOR_WORK = 4,
      MISSING_ACTIVE_WORK = 5,
      AT_DAYCARE = 6,
      PET_MISSING = 7
    }
  
  }

  /// <summary>
  /// Message holding the list of SimPB entries in field 1.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class UpdateSelectableSims : ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Entries are appended in place during deserialization. Changes to a contained SimPB set that
    /// sim's own IsChanged, not this message's.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public List<EA.Draneto.Network.SimPB> sims { get; }
      = new List<EA.Draneto.Network.SimPB>();

  }

  /// <summary>
  /// One interaction entry. Field numbers here are not contiguous (for example 6, 10 and 11 are not
  /// declared), and any such fields found in input are kept in the extension data.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Interaction : ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Required field 1; it is written even when it is 0.
    /// </summary>
    private ulong _interaction_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public ulong interaction_id
    {
      get { return _interaction_id; }
      set
      {
        if (_interaction_id == value)
          return;

        _interaction_id = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(interaction_id));
      }
    }

    /// <summary>
    /// Required field 2, written on every serialization regardless of value.
    /// </summary>
    private ulong _insert_after_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public ulong insert_after_id
    {
      get { return _insert_after_id; }
      set
      {
        if (_insert_after_id == value)
          return;

        _insert_after_id = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(insert_after_id));
      }
    }

    /// <summary>
    /// Optional nested message for field 3. Equality follows the same object.Equals rules as other
    /// reference members.
    /// </summary>
    private IconInfo _icon_info;
    [global::ProtoBuf.ProtoMember(3)]
    public IconInfo icon_info
    {
      get { return _icon_info; }
      set
      {
        if (Equals(_icon_info, value))
          return;

        _icon_info = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(icon_info));
      }
    }

    /// <summary>
    /// Required boolean: false is still written to the wire, unlike the optional flags further
    /// down.
    /// </summary>
    private bool _canceled;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public bool canceled
    {
      get { return _canceled; }
      set
      {
        if (_canceled == value)
          return;

        _canceled = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(canceled));
      }
    }

    /// <summary>
    /// Required field 5; it always appears in output.
    /// </summary>
    private bool _cancelable;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
    public bool cancelable
    {
      get { return _cancelable; }
      set
      {
        if (_cancelable == value)
          return;

        _cancelable = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(cancelable));
      }
    }

    /// <summary>
    /// Optional field 7. An unset value reads as false.
    /// </summary>
    private bool? __pbn__is_pending;
    [global::ProtoBuf.ProtoMember(7)]
    public bool is_pending
    {
      get { return __pbn__is_pending ?? default; }
      set
      {
        if (is_pending == value)
          return;

        __pbn__is_pending = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(is_pending));
      }
    }
    public bool ShouldSerializeis_pending() => __pbn__is_pending != null;
    public void Resetis_pending() => __pbn__is_pending = null;

    /// <summary>
    /// Optional field 8. When unset, the getter returns 0, so assigning 0 first leaves it unset.
    /// </summary>
    private uint? __pbn__priority;
    [global::ProtoBuf.ProtoMember(8)]
    public uint priority
    {
      get { return __pbn__priority ?? default; }
      set
      {
        if (priority == value)
          return;

        __pbn__priority = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(priority));
      }
    }
    public bool ShouldSerializepriority() => __pbn__priority != null;
    public void Resetpriority() => __pbn__priority = null;

    /// <summary>
    /// Optional field 9, read as false until assigned true.
    /// </summary>
    private bool? __pbn__is_guaranteed;
    [global::ProtoBuf.ProtoMember(9)]
    public bool is_guaranteed
    {
      get { return __pbn__is_guaranteed ?? default; }
      set
      {
        if (is_guaranteed == value)
          return;

        __pbn__is_guaranteed = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(is_guaranteed));
      }
    }
    public bool ShouldSerializeis_guaranteed() => __pbn__is_guaranteed != null;
    public void Resetis_guaranteed() => __pbn__is_guaranteed = null;

    /// <summary>
    /// Optional field 12. An unset value reads as false, so callers that need to know whether it
    /// was sent should check ShouldSerializevisible.
    /// </summary>
    private bool? __pbn__visible;
    [global::ProtoBuf.ProtoMember(12)]
    public bool visible
    {
      get { return __pbn__visible ?? default; }
      set
      {
        if (visible == value)
          return;

        __pbn__visible = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(visible));
      }
    }
    public bool ShouldSerializevisible() => __pbn__visible != null;
    public void Resetvisible() => __pbn__visible = null;

    /// <summary>
    /// Optional field 13; it reports 0 when unset.
    /// </summary>
    private ulong? __pbn__super_id;
    [global::ProtoBuf.ProtoMember(13)]
    public ulong super_id
    {
      get { return __pbn__super_id ?? default; }
      set
      {
        if (super_id == value)
          return;

        __pbn__super_id = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(super_id));
      }
    }
    public bool ShouldSerializesuper_id() => __pbn__super_id != null;
    public void Resetsuper_id() => __pbn__super_id = null;

    /// <summary>
    /// When unset, the getter reports SIMPLE (0), matching the DefaultValue attribute.
    /// </summary>
    private VisualType? __pbn__visual_type;
    [global::ProtoBuf.ProtoMember(14)]
    [global::System.ComponentModel.DefaultValue(VisualType.SIMPLE)]
    public VisualType visual_type
    {
      get { return __pbn__visual_type ?? VisualType.SIMPLE; }
      set
      {
        if (visual_type == value)
          return;

        __pbn__visual_type = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(visual_type));
      }
    }
    public bool ShouldSerializevisual_type() => __pbn__visual_type != null;
    public void Resetvisual_type() => __pbn__visual_type = null;

    /// <summary>
    /// FixedSize makes protobuf-net encode this ulong as 8 bytes instead of a varint, and the
    /// reader must use the same encoding.
    /// </summary>
    private ulong? __pbn__initiating_id;
    [global::ProtoBuf.ProtoMember(15, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong initiating_id
    {
      get { return __pbn__initiating_id ?? default; }
      set
      {
        if (initiating_id == value)
          return;

        __pbn__initiating_id = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(initiating_id));
      }
    }
    public bool ShouldSerializeinitiating_id() => __pbn__initiating_id != null;
    public void Resetinitiating_id() => __pbn__initiating_id = null;

    /// <summary>
    /// Repeated fixed-width field 16 held as an array. It is null until assigned or deserialized.
    /// </summary>
    private ulong[] _interactions_to_be_canceled;
    [global::ProtoBuf.ProtoMember(16, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong[] interactions_to_be_canceled
    {
      get { return _interactions_to_be_canceled; }
      set
      {
        // For arrays, Equals compares references. A new array with identical contents counts as a
        // change, while editing elements in place raises nothing.
        if (Equals(_interactions_to_be_canceled, value))
          return;

        _interactions_to_be_canceled = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(interactions_to_be_canceled));
      }
    }

    /// <summary>
    /// Optional field 23, using varint encoding because no DataFormat is given.
    /// </summary>
    private ulong? __pbn__skill_id;
    [global::ProtoBuf.ProtoMember(23)]
    public ulong skill_id
    {
      get { return __pbn__skill_id ?? default; }
      set
      {
        if (skill_id == value)
          return;

        __pbn__skill_id = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(skill_id));
      }
    }
    public bool ShouldSerializeskill_id() => __pbn__skill_id != null;
    public void Resetskill_id() => __pbn__skill_id = null;

    /// <summary>
    /// Optional field 26, read as false when unset.
    /// </summary>
    private bool? __pbn__is_primary;
    [global::ProtoBuf.ProtoMember(26)]
    public bool is_primary
    {
      get { return __pbn__is_primary ?? default; }
      set
      {
        if (is_primary == value)
          return;

        __pbn__is_primary = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(is_primary));
      }
    }
    public bool ShouldSerializeis_primary() => __pbn__is_primary != null;
    public void Resetis_primary() => __pbn__is_primary = null;

    /// <summary>
    /// The DefaultValue attribute names NONE, but the getter's fallback is the enum's zero value,
    /// written as default.
    /// </summary>
    private IQ_PipelineStage? __pbn__pipeline_progress;
    [global::ProtoBuf.ProtoMember(29)]
    [global::System.ComponentModel.DefaultValue(IQ_PipelineStage.NONE)]
    public IQ_PipelineStage pipeline_progress
    {
      // Assigning a value equal to the zero value on an unset field returns early and keeps it
      // unset.
      get { return __pbn__pipeline_progress ?? default; }
      set
      {
        if (pipeline_progress == value)
          return;

        __pbn__pipeline_progress = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(pipeline_progress));
      }
    }
    public bool ShouldSerializepipeline_progress() => __pbn__pipeline_progress != null;
    public void Resetpipeline_progress() => __pbn__pipeline_progress = null;

    /// <summary>
    /// The getter also falls back to the enum's zero value. It uses default, not the IQ_QUEUED
    /// named in the attribute.
    /// </summary>
    private IQ_UI_State? __pbn__queue_ui_state;
    [global::ProtoBuf.ProtoMember(30)]
    [global::System.ComponentModel.DefaultValue(IQ_UI_State.IQ_QUEUED)]
    public IQ_UI_State queue_ui_state
    {
      get { return __pbn__queue_ui_state ?? default; }
      set
      {
        if (queue_ui_state == value)
          return;

        __pbn__queue_ui_state = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(queue_ui_state));
      }
    }
    public bool ShouldSerializequeue_ui_state() => __pbn__queue_ui_state != null;
    public void Resetqueue_ui_state() => __pbn__queue_ui_state = null;

    /// <summary>
    /// Declared before field 32, but protobuf-net matches members by their field number, not by
    /// declaration order. Like the other lists, it is filled in place without change notifications.
    /// </summary>
    [global::ProtoBuf.ProtoMember(33)]
    public List<EA.Draneto.Network.ManagerObjectId> participant_manager_object_ids { get; }
      = new List<EA.Draneto.Network.ManagerObjectId>();

    /// <summary>
    /// Optional nested message for field 32; null means absent.
    /// </summary>
    private EA.Draneto.Network.ManagerObjectId _target_manager_object_id;
    [global::ProtoBuf.ProtoMember(32)]
    public EA.Draneto.Network.ManagerObjectId target_manager_object_id
    {
      get { return _target_manager_object_id; }
      set
      {
        if (Equals(_target_manager_object_id, value))
          return;

        _target_manager_object_id = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(target_manager_object_id));
      }
    }

    /// <summary>
    /// Optional 64-bit field 34, encoded fixed-width like initiating_id.
    /// </summary>
    private ulong? __pbn__stc_bit_id;
    [global::ProtoBuf.ProtoMember(34, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong stc_bit_id
    {
      get { return __pbn__stc_bit_id ?? default; }
      set
      {
        if (stc_bit_id == value)
          return;

        __pbn__stc_bit_id = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(stc_bit_id));
      }
    }
    public bool ShouldSerializestc_bit_id() => __pbn__stc_bit_id != null;
    public void Resetstc_bit_id() => __pbn__stc_bit_id = null;

    /// <summary>
    /// Optional nested message for field 35, compared with the same object.Equals rules as
    /// icon_info.
    /// </summary>
    private IconInfo _super_icon_info;
    [global::ProtoBuf.ProtoMember(35)]
    public IconInfo super_icon_info
    {
      get { return _super_icon_info; }
      set
      {
        if (Equals(_super_icon_info, value))
          return;

        _super_icon_info = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(super_icon_info));
      }
    }

    /// <summary>
    /// Fixed-width repeated field 36. Reassignment is detected by reference, as with
    /// interactions_to_be_canceled.
    /// </summary>
    private ulong[] _mood_list;
    [global::ProtoBuf.ProtoMember(36, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong[] mood_list
    {
      get { return _mood_list; }
      set
      {
        if (Equals(_mood_list, value))
          return;

        _mood_list = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(mood_list));
      }
    }
  
    /// <summary>
    /// SIMPLE is 0 and is the getter's fallback for an unset visual_type.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum VisualType
    {
      SIMPLE = 0,
      PARENT = 1,
      MIXER = 2,
      POSTURE = 3
    }
  
  }

  /// <summary>
  /// Pairs a required sim_id with a list of Interaction entries. Its shape is identical to
  /// InteractionsUpdate, so only the type tells them apart.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class InteractionsAdd : ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Required field 1; it is always written.
    /// </summary>
    private ulong _sim_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public ulong sim_id
    {
      get { return _sim_id; }
      set
      {
        if (_sim_id == value)
          return;

        _sim_id = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(sim_id));
      }
    }

    /// <summary>
    /// Decoded Interaction entries are appended to this same instance. Appending does not set
    /// IsChanged here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2)]
    public List<EA.Draneto.Network.Interaction> interactions { get; }
      = new List<EA.Draneto.Network.Interaction>();

  }

  /// <summary>
  /// Carries the same two fields as InteractionsAdd: a required sim_id and a repeated Interaction
  /// list.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class InteractionsUpdate : ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong _sim_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public ulong sim_id
    {
      get { return _sim_id; }
      set
      {
        if (_sim_id == value)
          return;

        _sim_id = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof(sim_id));
      }
    }

    /// <summary>
    /// Get-only list filled in place. Changes to its contents are tracked only by each
    /// Interaction's own IsChanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2)]
    public List<EA.Draneto.Network.Interaction> interactions { get; }
      = new List<EA.Draneto.Network.Interaction>();

  }

}
