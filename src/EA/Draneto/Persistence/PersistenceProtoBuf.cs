/*
 * Declares protobuf-net message classes that hold persisted state for a trend service, a drama
 * schedule service and a relationship service, plus the records nested inside them. Each class
 * extends SolneNia.ViewModels.ViewModelBase: every property setter except those of the get-only
 * lists sets IsChanged and calls OnPropertyChanged, but only after an equality check passes.
 * Parent messages hold their children either as single references or in lists.
 * PersistableRelationshipService lists PersistableServiceRelationship entries, and each entry
 * holds one bidirectional and two unidirectional data objects. PersistableDramaScheduleService
 * lists CooldownDramaNode and DramaNodeCooldownGroup records. The ProtoMember tag numbers, not
 * declaration order, identify each field in the stream.
 */
namespace EA.Draneto.Persistence {
  /// <summary>
  /// Top-level trend record: an inventory array, a mannequin object, a timestamp-like counter and
  /// two tracker objects, plus a list of sold outfits.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class PersistableFashionTrendService : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
    /// <summary>
    /// Keeps fields read from the stream that match no ProtoMember tag here, so a load followed by
    /// a save writes them back; it is created on demand through GetExtensionObject.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private ulong[] _thrift_store_inventory;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong[] thrift_store_inventory {
      get { return _thrift_store_inventory; }
      set {
        // Arrays are compared by reference, so assigning a new array with identical contents still
        // marks the record changed, while editing elements of the current array in place raises
        // nothing and leaves IsChanged untouched.
        if (_thrift_store_inventory == value)
          return;
        _thrift_store_inventory = value;
        IsChanged = true;
        // The notification name is a string literal, so renaming the property also requires
        // changing this string.
        OnPropertyChanged("thrift_store_inventory");
      }
    }

    private MannequinSimData _thrift_store_mannequin;
    [global::ProtoBuf.ProtoMember(2)]
    public MannequinSimData thrift_store_mannequin {
      get { return _thrift_store_mannequin; }
      set {
        // object.Equals returns true when both sides are null and otherwise defers to the value's
        // own Equals, so reassigning the same instance is a no-op.
        if (object.Equals(_thrift_store_mannequin, value))
          return;
        _thrift_store_mannequin = value;
        IsChanged = true;
        OnPropertyChanged("thrift_store_mannequin");
      }
    }

    /// <summary>
    /// A null backing value means the field was never set or was absent from the stream; the public
    /// getter hides this by returning 0.
    /// </summary>
    private ulong? __pbn__next_trend_shift_ticks;
    [global::ProtoBuf.ProtoMember(3)]
    public ulong next_trend_shift_ticks {
      get { return __pbn__next_trend_shift_ticks ?? default(ulong); }
      set {
        // The check uses the getter, so on a fresh record setting 0 returns early and the backing
        // field stays null. Setting 5 stores it, and setting 0 afterwards stores an explicit 0,
        // which is then written because the field is no longer null.
        if (next_trend_shift_ticks == value)
          return;
        __pbn__next_trend_shift_ticks = value;
        IsChanged = true;
        OnPropertyChanged("next_trend_shift_ticks");
      }
    }

    /// <summary>
    /// protobuf-net calls ShouldSerialize&lt;name&gt; methods to decide whether to write a member,
    /// so only a value that was set or loaded goes into the stream.
    /// </summary>
    public bool ShouldSerializenext_trend_shift_ticks() => __pbn__next_trend_shift_ticks != null;
    /// <summary>
    /// Clearing goes straight to the backing field and bypasses the setter, so it neither sets
    /// IsChanged nor raises a notification.
    /// </summary>
    public void Resetnext_trend_shift_ticks() => __pbn__next_trend_shift_ticks = null;

    /// <summary>
    /// Tag 6 is declared ahead of tags 4 and 5; only the numbers matter on the wire. The list is
    /// get-only, so deserialization adds into this instance, and adding or removing items does not
    /// mark the record changed.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6)]
    public global::System.Collections.Generic.List<FashionMarketplaceSoldOutfits> sold_fashion_outfits { get; } = new global::System.Collections.Generic.List<FashionMarketplaceSoldOutfits>();

    private PersistableCommodityTracker _commodity_tracker;
    [global::ProtoBuf.ProtoMember(4)]
    public PersistableCommodityTracker commodity_tracker {
      get { return _commodity_tracker; }
      set {
        if (object.Equals(_commodity_tracker, value))
          return;
        _commodity_tracker = value;
        IsChanged = true;
        OnPropertyChanged("commodity_tracker");
      }
    }

    private PersistableStatisticsTracker _statistics_tracker;
    [global::ProtoBuf.ProtoMember(5)]
    public PersistableStatisticsTracker statistics_tracker {
      get { return _statistics_tracker; }
      set {
        if (object.Equals(_statistics_tracker, value))
          return;
        _statistics_tracker = value;
        IsChanged = true;
        OnPropertyChanged("statistics_tracker");
      }
    }

    /// <summary>
    /// Lets protobuf-net reach the unknown-field store; with createIfMissing false the store is not
    /// created and may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// Pairs a node type with a completion time; CooldownDramaNode entries are listed in
  /// PersistableDramaScheduleService.cooldown_nodes.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class CooldownDramaNode : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private ulong? __pbn__node_type;
    /// <summary>
    /// FixedSize writes this ulong as eight bytes instead of a varint: the value 5 takes 8 bytes
    /// rather than 1, while a value near the top of the range takes 8 rather than 10. Both the
    /// writer and the reader must use the same format.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong node_type {
      get { return __pbn__node_type ?? default(ulong); }
      set {
        if (node_type == value)
          return;
        __pbn__node_type = value;
        IsChanged = true;
        OnPropertyChanged("node_type");
      }
    }

    public bool ShouldSerializenode_type() => __pbn__node_type != null;
    public void Resetnode_type() => __pbn__node_type = null;

    private ulong? __pbn__completed_time;
    [global::ProtoBuf.ProtoMember(2)]
    public ulong completed_time {
      // Unset reads back as 0, so a stored zero and an absent value are told apart only by
      // ShouldSerializecompleted_time.
      get { return __pbn__completed_time ?? default(ulong); }
      set {
        if (completed_time == value)
          return;
        __pbn__completed_time = value;
        IsChanged = true;
        OnPropertyChanged("completed_time");
      }
    }

    public bool ShouldSerializecompleted_time() => __pbn__completed_time != null;
    public void Resetcompleted_time() => __pbn__completed_time = null;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// Same shape as CooldownDramaNode, but tag 1 here uses the default varint encoding rather than
  /// FixedSize.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class DramaNodeCooldownGroup : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private ulong? __pbn__group;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong group {
      get { return __pbn__group ?? default(ulong); }
      set {
        if (group == value)
          return;
        __pbn__group = value;
        IsChanged = true;
        OnPropertyChanged("group");
      }
    }

    public bool ShouldSerializegroup() => __pbn__group != null;
    public void Resetgroup() => __pbn__group = null;

    private ulong? __pbn__completed_time;
    [global::ProtoBuf.ProtoMember(2)]
    public ulong completed_time {
      get { return __pbn__completed_time ?? default(ulong); }
      set {
        if (completed_time == value)
          return;
        __pbn__completed_time = value;
        IsChanged = true;
        OnPropertyChanged("completed_time");
      }
    }

    public bool ShouldSerializecompleted_time() => __pbn__completed_time != null;
    public void Resetcompleted_time() => __pbn__completed_time = null;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// Aggregates drama schedule state into three lists of node records plus three id arrays; every
  /// list is get-only and filled in place on load.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class PersistableDramaScheduleService : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    [global::ProtoBuf.ProtoMember(1)]
    public global::System.Collections.Generic.List<PersistableDramaNode> drama_nodes { get; } = new global::System.Collections.Generic.List<PersistableDramaNode>();

    [global::ProtoBuf.ProtoMember(2)]
    public global::System.Collections.Generic.List<CooldownDramaNode> cooldown_nodes { get; } = new global::System.Collections.Generic.List<CooldownDramaNode>();

    [global::ProtoBuf.ProtoMember(3)]
    public global::System.Collections.Generic.List<PersistableDramaNode> running_nodes { get; } = new global::System.Collections.Generic.List<PersistableDramaNode>();

    private ulong[] _drama_nodes_on_permanent_cooldown;
    /// <summary>
    /// Each array element is written as a fixed eight-byte value; tag 5 and tag 7 below use varints
    /// instead.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong[] drama_nodes_on_permanent_cooldown {
      get { return _drama_nodes_on_permanent_cooldown; }
      set {
        // Reference comparison again: assigning null when the field already holds null returns
        // early without a notification.
        if (_drama_nodes_on_permanent_cooldown == value)
          return;
        _drama_nodes_on_permanent_cooldown = value;
        IsChanged = true;
        OnPropertyChanged("drama_nodes_on_permanent_cooldown");
      }
    }

    private ulong[] _startup_drama_node_buckets_used;
    [global::ProtoBuf.ProtoMember(5)]
    public ulong[] startup_drama_node_buckets_used {
      get { return _startup_drama_node_buckets_used; }
      set {
        if (_startup_drama_node_buckets_used == value)
          return;
        _startup_drama_node_buckets_used = value;
        IsChanged = true;
        OnPropertyChanged("startup_drama_node_buckets_used");
      }
    }

    /// <summary>
    /// Tag 6 holds full group records with times, whereas tag 7 holds bare ulong values only.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6)]
    public global::System.Collections.Generic.List<DramaNodeCooldownGroup> cooldown_groups { get; } = new global::System.Collections.Generic.List<DramaNodeCooldownGroup>();

    private ulong[] _cooldown_groups_on_permanent_cooldown;
    [global::ProtoBuf.ProtoMember(7)]
    public ulong[] cooldown_groups_on_permanent_cooldown {
      get { return _cooldown_groups_on_permanent_cooldown; }
      set {
        if (_cooldown_groups_on_permanent_cooldown == value)
          return;
        _cooldown_groups_on_permanent_cooldown = value;
        IsChanged = true;
        OnPropertyChanged("cooldown_groups_on_permanent_cooldown");
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// A lock type paired with a locked time; lists of these appear in both the unidirectional and
  /// the bidirectional relationship data.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class PersistableRelationshipBitLock : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private ulong? __pbn__relationship_bit_lock_type;
    /// <summary>
    /// FixedSize applies to the lock type only; locked_time at tag 2 is a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong relationship_bit_lock_type {
      get { return __pbn__relationship_bit_lock_type ?? default(ulong); }
      set {
        if (relationship_bit_lock_type == value)
          return;
        __pbn__relationship_bit_lock_type = value;
        IsChanged = true;
        OnPropertyChanged("relationship_bit_lock_type");
      }
    }

    public bool ShouldSerializerelationship_bit_lock_type() => __pbn__relationship_bit_lock_type != null;
    public void Resetrelationship_bit_lock_type() => __pbn__relationship_bit_lock_type = null;

    private ulong? __pbn__locked_time;
    [global::ProtoBuf.ProtoMember(2)]
    public ulong locked_time {
      get { return __pbn__locked_time ?? default(ulong); }
      set {
        if (locked_time == value)
          return;
        __pbn__locked_time = value;
        IsChanged = true;
        OnPropertyChanged("locked_time");
      }
    }

    public bool ShouldSerializelocked_time() => __pbn__locked_time != null;
    public void Resetlocked_time() => __pbn__locked_time = null;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// Holds one side's view of a relationship: bits, buffs, knowledge, timeouts, bit locks, tracks
  /// and a cooldown end value.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class PersistableUnidirectionalRelationshipData : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// Declared first but tagged 2; bits is tag 1. Keep the tag numbers unchanged when reordering
    /// members, or existing data will load into the wrong fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2)]
    public global::System.Collections.Generic.List<Timeout> timeouts { get; } = new global::System.Collections.Generic.List<Timeout>();

    private ulong[] _bits;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong[] bits {
      get { return _bits; }
      set {
        if (_bits == value)
          return;
        _bits = value;
        IsChanged = true;
        OnPropertyChanged("bits");
      }
    }

    private SimKnowledge _knowledge;
    [global::ProtoBuf.ProtoMember(3)]
    public SimKnowledge knowledge {
      get { return _knowledge; }
      set {
        // The knowledge object is replaced by reference, and changes made inside it do not set
        // IsChanged on this record.
        if (object.Equals(_knowledge, value))
          return;
        _knowledge = value;
        IsChanged = true;
        OnPropertyChanged("knowledge");
      }
    }

    private ulong[] _bit_added_buffs;
    [global::ProtoBuf.ProtoMember(4)]
    public ulong[] bit_added_buffs {
      get { return _bit_added_buffs; }
      set {
        if (_bit_added_buffs == value)
          return;
        _bit_added_buffs = value;
        IsChanged = true;
        OnPropertyChanged("bit_added_buffs");
      }
    }

    [global::ProtoBuf.ProtoMember(5)]
    public global::System.Collections.Generic.List<PersistableRelationshipBitLock> relationship_bit_locks { get; } = new global::System.Collections.Generic.List<PersistableRelationshipBitLock>();

    private ulong? __pbn__sentiment_proximity_cooldown_end;
    [global::ProtoBuf.ProtoMember(6)]
    public ulong sentiment_proximity_cooldown_end {
      // Returns 0 when unset, so a reader cannot tell an unset cooldown from a stored 0 without
      // calling ShouldSerialize.
      get { return __pbn__sentiment_proximity_cooldown_end ?? default(ulong); }
      set {
        if (sentiment_proximity_cooldown_end == value)
          return;
        __pbn__sentiment_proximity_cooldown_end = value;
        IsChanged = true;
        OnPropertyChanged("sentiment_proximity_cooldown_end");
      }
    }

    public bool ShouldSerializesentiment_proximity_cooldown_end() => __pbn__sentiment_proximity_cooldown_end != null;
    public void Resetsentiment_proximity_cooldown_end() => __pbn__sentiment_proximity_cooldown_end = null;

    [global::ProtoBuf.ProtoMember(7)]
    public global::System.Collections.Generic.List<PersistableRelationshipTrack> tracks { get; } = new global::System.Collections.Generic.List<PersistableRelationshipTrack>();

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// Holds relationship data stored once per pair rather than per side: bits, timeouts, tracks, bit
  /// locks and compatibility values.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class PersistableBidirectionalRelationshipData : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    [global::ProtoBuf.ProtoMember(2)]
    public global::System.Collections.Generic.List<Timeout> timeouts { get; } = new global::System.Collections.Generic.List<Timeout>();

    [global::ProtoBuf.ProtoMember(3)]
    public global::System.Collections.Generic.List<PersistableRelationshipTrack> tracks { get; } = new global::System.Collections.Generic.List<PersistableRelationshipTrack>();

    [global::ProtoBuf.ProtoMember(4)]
    public global::System.Collections.Generic.List<PersistableRelationshipBitLock> relationship_bit_locks { get; } = new global::System.Collections.Generic.List<PersistableRelationshipBitLock>();

    private ulong[] _bits;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong[] bits {
      get { return _bits; }
      set {
        if (_bits == value)
          return;
        _bits = value;
        IsChanged = true;
        OnPropertyChanged("bits");
      }
    }

    /// <summary>
    /// Float fields follow the same nullable pattern; unset reads as 0f.
    /// </summary>
    private float? __pbn__compatibility_score;
    [global::ProtoBuf.ProtoMember(5)]
    public float compatibility_score {
      get { return __pbn__compatibility_score ?? default(float); }
      set {
        // Equality uses float ==, so assigning -0f to an unset field compares equal to the default
        // 0f and stores nothing.
        if (compatibility_score == value)
          return;
        __pbn__compatibility_score = value;
        IsChanged = true;
        OnPropertyChanged("compatibility_score");
      }
    }

    public bool ShouldSerializecompatibility_score() => __pbn__compatibility_score != null;
    public void Resetcompatibility_score() => __pbn__compatibility_score = null;

    /// <summary>
    /// Unsigned 32-bit level, stored separately from the score; nothing here derives one from the
    /// other.
    /// </summary>
    private uint? __pbn__compatibility_level;
    [global::ProtoBuf.ProtoMember(6)]
    public uint compatibility_level {
      get { return __pbn__compatibility_level ?? default(uint); }
      set {
        if (compatibility_level == value)
          return;
        __pbn__compatibility_level = value;
        IsChanged = true;
        OnPropertyChanged("compatibility_level");
      }
    }

    public bool ShouldSerializecompatibility_level() => __pbn__compatibility_level != null;
    public void Resetcompatibility_level() => __pbn__compatibility_level = null;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// One relationship entry: two sim ids, shared bidirectional data, per-side unidirectional data
  /// for a and for b, optional target-object ids, a name, label data and a hidden flag.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class PersistableServiceRelationship : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private ulong? __pbn__sim_id_a;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong sim_id_a {
      get { return __pbn__sim_id_a ?? default(ulong); }
      set {
        // Entries are identified by the two id fields; nothing in this class enforces ordering
        // between sim_id_a and sim_id_b.
        if (sim_id_a == value)
          return;
        __pbn__sim_id_a = value;
        IsChanged = true;
        OnPropertyChanged("sim_id_a");
      }
    }

    public bool ShouldSerializesim_id_a() => __pbn__sim_id_a != null;
    public void Resetsim_id_a() => __pbn__sim_id_a = null;

    private ulong? __pbn__sim_id_b;
    [global::ProtoBuf.ProtoMember(2)]
    public ulong sim_id_b {
      get { return __pbn__sim_id_b ?? default(ulong); }
      set {
        if (sim_id_b == value)
          return;
        __pbn__sim_id_b = value;
        IsChanged = true;
        OnPropertyChanged("sim_id_b");
      }
    }

    public bool ShouldSerializesim_id_b() => __pbn__sim_id_b != null;
    public void Resetsim_id_b() => __pbn__sim_id_b = null;

    private PersistableBidirectionalRelationshipData _bidirectional_relationship_data;
    [global::ProtoBuf.ProtoMember(3)]
    public PersistableBidirectionalRelationshipData bidirectional_relationship_data {
      get { return _bidirectional_relationship_data; }
      set {
        if (object.Equals(_bidirectional_relationship_data, value))
          return;
        _bidirectional_relationship_data = value;
        IsChanged = true;
        OnPropertyChanged("bidirectional_relationship_data");
      }
    }

    private PersistableUnidirectionalRelationshipData _sim_a_relationship_data;
    [global::ProtoBuf.ProtoMember(4)]
    public PersistableUnidirectionalRelationshipData sim_a_relationship_data {
      get { return _sim_a_relationship_data; }
      set {
        if (object.Equals(_sim_a_relationship_data, value))
          return;
        _sim_a_relationship_data = value;
        IsChanged = true;
        OnPropertyChanged("sim_a_relationship_data");
      }
    }

    private PersistableUnidirectionalRelationshipData _sim_b_relationship_data;
    [global::ProtoBuf.ProtoMember(5)]
    public PersistableUnidirectionalRelationshipData sim_b_relationship_data {
      get { return _sim_b_relationship_data; }
      set {
        if (object.Equals(_sim_b_relationship_data, value))
          return;
        _sim_b_relationship_data = value;
        IsChanged = true;
        OnPropertyChanged("sim_b_relationship_data");
      }
    }

    private ulong? __pbn__last_update_time;
    [global::ProtoBuf.ProtoMember(6)]
    public ulong last_update_time {
      get { return __pbn__last_update_time ?? default(ulong); }
      set {
        if (last_update_time == value)
          return;
        __pbn__last_update_time = value;
        IsChanged = true;
        OnPropertyChanged("last_update_time");
      }
    }

    public bool ShouldSerializelast_update_time() => __pbn__last_update_time != null;
    public void Resetlast_update_time() => __pbn__last_update_time = null;

    private ulong? __pbn__target_object_id;
    [global::ProtoBuf.ProtoMember(7)]
    public ulong target_object_id {
      get { return __pbn__target_object_id ?? default(ulong); }
      set {
        // target_object_id, target_object_manager_id and target_object_instance_id are independent
        // optional fields; each is written only when it has been set.
        if (target_object_id == value)
          return;
        __pbn__target_object_id = value;
        IsChanged = true;
        OnPropertyChanged("target_object_id");
      }
    }

    public bool ShouldSerializetarget_object_id() => __pbn__target_object_id != null;
    public void Resettarget_object_id() => __pbn__target_object_id = null;

    private ulong? __pbn__target_object_manager_id;
    [global::ProtoBuf.ProtoMember(8)]
    public ulong target_object_manager_id {
      get { return __pbn__target_object_manager_id ?? default(ulong); }
      set {
        if (target_object_manager_id == value)
          return;
        __pbn__target_object_manager_id = value;
        IsChanged = true;
        OnPropertyChanged("target_object_manager_id");
      }
    }

    public bool ShouldSerializetarget_object_manager_id() => __pbn__target_object_manager_id != null;
    public void Resettarget_object_manager_id() => __pbn__target_object_manager_id = null;

    private ulong? __pbn__target_object_instance_id;
    [global::ProtoBuf.ProtoMember(9)]
    public ulong target_object_instance_id {
      get { return __pbn__target_object_instance_id ?? default(ulong); }
      set {
        if (target_object_instance_id == value)
          return;
        __pbn__target_object_instance_id = value;
        IsChanged = true;
        OnPropertyChanged("target_object_instance_id");
      }
    }

    public bool ShouldSerializetarget_object_instance_id() => __pbn__target_object_instance_id != null;
    public void Resettarget_object_instance_id() => __pbn__target_object_instance_id = null;

    /// <summary>
    /// Unlike the numeric fields, a null string marks the field as unset, and the getter maps null
    /// to "".
    /// </summary>
    private string __pbn__object_relationship_name;
    [global::ProtoBuf.ProtoMember(10)]
    [global::System.ComponentModel.DefaultValue("")]
    public string object_relationship_name {
      get { return __pbn__object_relationship_name ?? ""; }
      set {
        // This compares against the backing field, not the getter. On a fresh record, setting ""
        // stores "" because null is not equal to "", so the field is then written. Setting null
        // later marks the record changed and unsets it again.
        if (string.Equals(__pbn__object_relationship_name, value, global::System.StringComparison.Ordinal))
          return;
        __pbn__object_relationship_name = value;
        IsChanged = true;
        OnPropertyChanged("object_relationship_name");
      }
    }

    public bool ShouldSerializeobject_relationship_name() => __pbn__object_relationship_name != null;
    public void Resetobject_relationship_name() => __pbn__object_relationship_name = null;

    private PersistableRelationshipLabelData _relationship_label_data;
    [global::ProtoBuf.ProtoMember(11)]
    public PersistableRelationshipLabelData relationship_label_data {
      get { return _relationship_label_data; }
      set {
        if (object.Equals(_relationship_label_data, value))
          return;
        _relationship_label_data = value;
        IsChanged = true;
        OnPropertyChanged("relationship_label_data");
      }
    }

    private bool? __pbn__hidden;
    [global::ProtoBuf.ProtoMember(12)]
    public bool hidden {
      get { return __pbn__hidden ?? default(bool); }
      set {
        // Setting false on an unset flag returns early and stays unset; only true, or a false
        // assigned after true, is stored and written.
        if (hidden == value)
          return;
        __pbn__hidden = value;
        IsChanged = true;
        OnPropertyChanged("hidden");
      }
    }

    public bool ShouldSerializehidden() => __pbn__hidden != null;
    public void Resethidden() => __pbn__hidden = null;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// Root of the relationship save data. It keeps two lists of the same entry type under tags 1 and
  /// 2.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class PersistableRelationshipService : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    [global::ProtoBuf.ProtoMember(1)]
    public global::System.Collections.Generic.List<PersistableServiceRelationship> relationships { get; } = new global::System.Collections.Generic.List<PersistableServiceRelationship>();

    /// <summary>
    /// Kept apart from relationships under its own tag; entries here use the same class, including
    /// the target-object fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2)]
    public global::System.Collections.Generic.List<PersistableServiceRelationship> object_relationships { get; } = new global::System.Collections.Generic.List<PersistableServiceRelationship>();

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

}
