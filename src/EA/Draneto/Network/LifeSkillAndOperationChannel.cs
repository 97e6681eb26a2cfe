/*
 * Defines protobuf-net message contracts that also act as bindable view models through
 * ViewModelBase. Every property setter follows one pattern: it returns early when the new value
 * equals the current one, and otherwise stores the value, sets IsChanged and raises
 * OnPropertyChanged. Optional fields keep a nullable backing field, so the type can tell "unset"
 * from a stored value; protobuf-net calls the matching ShouldSerialize method to decide whether to
 * write the field, and the Reset method clears it. Required fields use plain backing fields and
 * are always written. OperationChannel nests a ManagerObjectId, and DebugViz_LineSet holds a list
 * of nested Line messages.
 */
namespace EA.Draneto.Network {
  [global::ProtoBuf.ProtoContract()]
  public class LifeSkillUpdate : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds fields read from the wire that match no member here, so protobuf-net can write them
    /// back out when the message is re-serialized.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__sim_id;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong sim_id
    {
      // An unset field reads as 0, so the getter alone cannot tell "unset" from an explicit zero;
      // ShouldSerializesim_id can.
      get { return __pbn__sim_id ?? default(ulong); }
      set
      {
        // The check compares against the getter, not the backing field. Assigning 0 to an unset
        // field therefore returns here, the field stays null, and it is still left out of the
        // encoded message.
        if (sim_id == value) return;
        __pbn__sim_id = value;
        IsChanged = true;
        OnPropertyChanged(nameof(sim_id));
      }
    }
    /// <summary>
    /// protobuf-net finds this method by its ShouldSerialize-plus-member-name pattern and writes
    /// field 1 only when it returns true.
    /// </summary>
    public bool ShouldSerializesim_id() => __pbn__sim_id != null;
    /// <summary>
    /// Clears the field back to unset without setting IsChanged or raising OnPropertyChanged, so
    /// bound views are not notified.
    /// </summary>
    public void Resetsim_id() => __pbn__sim_id = null;

    private ulong? __pbn__life_skill_id;
    [global::ProtoBuf.ProtoMember(2)]
    public ulong life_skill_id
    {
      get { return __pbn__life_skill_id ?? default(ulong); }
      set
      {
        if (life_skill_id == value) return;
        __pbn__life_skill_id = value;
        IsChanged = true;
        OnPropertyChanged(nameof(life_skill_id));
      }
    }
    public bool ShouldSerializelife_skill_id() => __pbn__life_skill_id != null;
    public void Resetlife_skill_id() => __pbn__life_skill_id = null;

    private float? __pbn__curr_value;
    [global::ProtoBuf.ProtoMember(3)]
    public float curr_value
    {
      get { return __pbn__curr_value ?? default(float); }
      set
      {
        // Float equality applies here: NaN never equals itself, so assigning NaN always passes
        // this check and raises a change, while assigning -0.0 to an unset field returns early
        // because -0.0 == 0.0.
        if (curr_value == value) return;
        __pbn__curr_value = value;
        IsChanged = true;
        OnPropertyChanged(nameof(curr_value));
      }
    }
    public bool ShouldSerializecurr_value() => __pbn__curr_value != null;
    public void Resetcurr_value() => __pbn__curr_value = null;

    private float? __pbn__rate_of_change;
    [global::ProtoBuf.ProtoMember(4)]
    public float rate_of_change
    {
      get { return __pbn__rate_of_change ?? default(float); }
      set
      {
        if (rate_of_change == value) return;
        __pbn__rate_of_change = value;
        IsChanged = true;
        OnPropertyChanged(nameof(rate_of_change));
      }
    }
    public bool ShouldSerializerate_of_change() => __pbn__rate_of_change != null;
    public void Resetrate_of_change() => __pbn__rate_of_change = null;

    private bool? __pbn__is_from_add;
    [global::ProtoBuf.ProtoMember(5)]
    public bool is_from_add
    {
      get { return __pbn__is_from_add ?? default(bool); }
      set
      {
        // Assigning false to an unset flag returns early and leaves it unset, so it is not
        // written.
        if (is_from_add == value) return;
        __pbn__is_from_add = value;
        IsChanged = true;
        OnPropertyChanged(nameof(is_from_add));
      }
    }
    public bool ShouldSerializeis_from_add() => __pbn__is_from_add != null;
    public void Resetis_from_add() => __pbn__is_from_add = null;
  }

  /// <summary>
  /// Carries only the two identifiers, with the same optional-field and change-notification
  /// behaviour as LifeSkillUpdate.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class LifeSkillDelete : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__sim_id;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong sim_id
    {
      get { return __pbn__sim_id ?? default(ulong); }
      set
      {
        if (sim_id == value) return;
        __pbn__sim_id = value;
        IsChanged = true;
        OnPropertyChanged(nameof(sim_id));
      }
    }
    public bool ShouldSerializesim_id() => __pbn__sim_id != null;
    public void Resetsim_id() => __pbn__sim_id = null;

    private ulong? __pbn__life_skill_id;
    [global::ProtoBuf.ProtoMember(2)]
    public ulong life_skill_id
    {
      get { return __pbn__life_skill_id ?? default(ulong); }
      set
      {
        if (life_skill_id == value) return;
        __pbn__life_skill_id = value;
        IsChanged = true;
        OnPropertyChanged(nameof(life_skill_id));
      }
    }
    public bool ShouldSerializelife_skill_id() => __pbn__life_skill_id != null;
    public void Resetlife_skill_id() => __pbn__life_skill_id = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class ManagerObjectId : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// A required member with a plain backing field, so it is always serialized; until it is
    /// assigned, it holds the enum's zero value.
    /// </summary>
    private EA.Draneto.Network.ManagerIds _manager_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public EA.Draneto.Network.ManagerIds manager_id
    {
      get { return _manager_id; }
      set
      {
        if (_manager_id == value) return;
        _manager_id = value;
        IsChanged = true;
        OnPropertyChanged(nameof(manager_id));
      }
    }

    /// <summary>
    /// Required and always written, so a stored 0 is sent on the wire as well.
    /// </summary>
    private ulong _object_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public ulong object_id
    {
      get { return _object_id; }
      set
      {
        if (_object_id == value) return;
        _object_id = value;
        IsChanged = true;
        OnPropertyChanged(nameof(object_id));
      }
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class DefinitionGeoPair : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Required, unlike the two hash fields below, which are written only after they have been
    /// assigned a value other than 0.
    /// </summary>
    private ulong _definition_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public ulong definition_id
    {
      get { return _definition_id; }
      set
      {
        if (_definition_id == value) return;
        _definition_id = value;
        IsChanged = true;
        OnPropertyChanged(nameof(definition_id));
      }
    }

    private uint? __pbn__geo_state_hash;
    [global::ProtoBuf.ProtoMember(2)]
    public uint geo_state_hash
    {
      get { return __pbn__geo_state_hash ?? default(uint); }
      set
      {
        if (geo_state_hash == value) return;
        __pbn__geo_state_hash = value;
        IsChanged = true;
        OnPropertyChanged(nameof(geo_state_hash));
      }
    }
    /// <summary>
    /// The getter returns 0 when this hash is unset, so callers must check
    /// ShouldSerializegeo_state_hash to know whether a real hash was supplied.
    /// </summary>
    public bool ShouldSerializegeo_state_hash() => __pbn__geo_state_hash != null;
    public void Resetgeo_state_hash() => __pbn__geo_state_hash = null;

    private uint? __pbn__material_hash;
    [global::ProtoBuf.ProtoMember(3)]
    public uint material_hash
    {
      get { return __pbn__material_hash ?? default(uint); }
      set
      {
        if (material_hash == value) return;
        __pbn__material_hash = value;
        IsChanged = true;
        OnPropertyChanged(nameof(material_hash));
      }
    }
    public bool ShouldSerializematerial_hash() => __pbn__material_hash != null;
    public void Resetmaterial_hash() => __pbn__material_hash = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class OperationChannel : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Holds a reference to a nested message rather than a copy of its values.
    /// </summary>
    private EA.Draneto.Network.ManagerObjectId _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public EA.Draneto.Network.ManagerObjectId id
    {
      get { return _id; }
      set
      {
        // Static object.Equals returns true when both sides are null and otherwise defers to the
        // instance Equals of _id, so whether two distinct ManagerObjectId instances count as equal
        // depends on that type's Equals.
        if (Equals(_id, value)) return;
        _id = value;
        IsChanged = true;
        OnPropertyChanged(nameof(id));
      }
    }

    /// <summary>
    /// FixedSize encodes the mask as a fixed 32-bit value, which is always 4 bytes. A varint would
    /// need 5 bytes for a value with the top bit set, such as uint.MaxValue.
    /// </summary>
    private uint? __pbn__mask;
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(uint.MaxValue)]
    public uint mask
    {
      // An unset mask reads as uint.MaxValue, meaning all 32 bits are set, instead of 0. The
      // DefaultValue attribute above states the same default.
      get { return __pbn__mask ?? uint.MaxValue; }
      set
      {
        // Assigning uint.MaxValue to an unset mask returns here and leaves it unset, so it is not
        // written, and a reader that applies the same default recovers the same value.
        if (mask == value) return;
        __pbn__mask = value;
        IsChanged = true;
        OnPropertyChanged(nameof(mask));
      }
    }
    public bool ShouldSerializemask() => __pbn__mask != null;
    public void Resetmask() => __pbn__mask = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class DebugViz_LineSet : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// The list is getter-only and created with the object; protobuf-net adds decoded items to this
    /// existing list. Adding or removing items does not set IsChanged or raise OnPropertyChanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public global::System.Collections.Generic.List<Line> lines { get; } = new global::System.Collections.Generic.List<Line>();

    [global::ProtoBuf.ProtoContract()]
    public class Line : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

      private EA.Draneto.Network.Vector3 _begin;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public EA.Draneto.Network.Vector3 begin
      {
        get { return _begin; }
        set
        {
          // Uses static Equals, so whether a replacement Vector3 with equal coordinates is skipped
          // depends on how Vector3 implements Equals.
          if (Equals(_begin, value)) return;
          _begin = value;
          IsChanged = true;
          OnPropertyChanged(nameof(begin));
        }
      }

      private EA.Draneto.Network.Vector3 _end;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
      public EA.Draneto.Network.Vector3 end
      {
        get { return _end; }
        set
        {
          if (Equals(_end, value)) return;
          _end = value;
          IsChanged = true;
          OnPropertyChanged(nameof(end));
        }
      }

      /// <summary>
      /// Required and always written, even when it is 0.
      /// </summary>
      private uint _color;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
      public uint color
      {
        get { return _color; }
        set
        {
          if (_color == value) return;
          _color = value;
          IsChanged = true;
          OnPropertyChanged(nameof(color));
        }
      }
    }

  }

}
