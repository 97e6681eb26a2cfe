/*
 * Protobuf-net message classes that double as change-notifying view models. Each optional field
 * keeps a nullable backing field to record whether it was set. Its getter falls back to a default,
 * and its setter compares against that effective value before storing, setting IsChanged and
 * raising OnPropertyChanged. ShouldSerializeX reports whether the field is set, so protobuf-net
 * writes only set fields, and ResetX clears it. Required fields use plain backing fields that
 * start at a default and are always written. RouteNodeData pairs a DataType tag with an opaque
 * byte payload, next to separate stairs, ladder and animate detail types.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using SolneNia.ViewModels;
using ProtoBuf;
namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class Menu : ViewModelBase, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds wire fields that match no ProtoMember. The library creates it lazily through
    /// GetExtensionObject, so unknown fields survive a read-then-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Get-only list that deserialization appends into. Adding or removing items sets neither
    /// IsChanged nor a property notification, because only property setters do that.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public List<Course> courses { get; } = new List<Course>();
  }

  [global::ProtoBuf.ProtoContract()]
  public class Order : ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Same as courses: list edits are not tracked as changes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public List<SimOrder> sim_orders { get; } = new List<SimOrder>();
  }
  
  [global::ProtoBuf.ProtoContract()]
  public class SurfaceId : ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// A null value means the field was never set. The public getters hide this by returning a
    /// fallback instead.
    /// </summary>
    private ulong? __pbn__primary_id;
    private int? __pbn__secondary_id;
    private uint? __pbn__type;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(1)]
    [global::System.ComponentModel.DefaultValue(typeof(ulong), "0")]
    public ulong primary_id
    {
      get { return __pbn__primary_id ?? default(ulong); }
      set
      {
        // Compares against the effective value, not the backing field. On a fresh SurfaceId,
        // assigning 0 equals the fallback 0 and returns early, so the field stays null and is not
        // serialized.
        if (primary_id == value) return;
        __pbn__primary_id = value;
        IsChanged = true;
        OnPropertyChanged(nameof(primary_id));
      }
    }
    /// <summary>
    /// protobuf-net looks for ShouldSerialize plus the member name to decide whether to write it.
    /// This is true only after a value differing from the current effective value was assigned or
    /// read.
    /// </summary>
    public bool ShouldSerializeprimary_id()
    {
      return __pbn__primary_id != null;
    }
    /// <summary>
    /// Clears presence without setting IsChanged or raising PropertyChanged, so listeners are not
    /// told even though the getter now returns the fallback.
    /// </summary>
    public void Resetprimary_id()
    {
      __pbn__primary_id = null;
    }

    [global::ProtoBuf.ProtoMember(2)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int secondary_id
    {
      get { return __pbn__secondary_id ?? default(int); }
      set
      {
        if (secondary_id == value) return;
        __pbn__secondary_id = value;
        IsChanged = true;
        OnPropertyChanged(nameof(secondary_id));
      }
    }
    public bool ShouldSerializesecondary_id()
    {
      return __pbn__secondary_id != null;
    }
    public void Resetsecondary_id()
    {
      __pbn__secondary_id = null;
    }

    /// <summary>
    /// The fallback here is 1, not 0. The DefaultValue attribute and the getter's fallback must
    /// stay equal.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3)]
    [global::System.ComponentModel.DefaultValue(1u)]
    public uint type
    {
      // Example: an unset type reads as 1, so assigning 1 to a fresh object returns early and
      // leaves it unset, while assigning 0 marks it set and changed.
      get { return __pbn__type ?? 1; }
      set
      {
        if (type == value) return;
        __pbn__type = value;
        IsChanged = true;
        OnPropertyChanged(nameof(type));
      }
    }
    public bool ShouldSerializetype()
    {
      return __pbn__type != null;
    }
    public void Resettype()
    {
      __pbn__type = null;
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class RouteNodeData : ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// Starts at DATA_STAIRS because DataType has no zero member, so default(DataType) would not be
    /// a named value. As a required field it is always written.
    /// </summary>
    private RouteNodeData.DataType _type = RouteNodeData.DataType.DATA_STAIRS;
    private byte[] __pbn__data;
    private bool? __pbn__do_stop_transition;
    private bool? __pbn__do_start_transition;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Required, so there is no presence tracking and no ShouldSerialize or Reset pair.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public RouteNodeData.DataType type
    {
      get { return _type; }
      set
      {
        if (_type == value) return;
        _type = value;
        IsChanged = true;
        OnPropertyChanged(nameof(type));
      }
    }

    [global::ProtoBuf.ProtoMember(2)]
    public byte[] data
    {
      get { return __pbn__data; }
      set
      {
        // Arrays compare by reference here. A new array with identical bytes still counts as a
        // change, while editing the stored array in place raises nothing.
        if (object.Equals(data, value)) return;
        __pbn__data = value;
        IsChanged = true;
        OnPropertyChanged(nameof(data));
      }
    }
    /// <summary>
    /// There is no fallback: an unset data reads as null.
    /// </summary>
    public bool ShouldSerializedata()
    {
      return __pbn__data != null;
    }
    public void Resetdata()
    {
      __pbn__data = null;
    }

    [global::ProtoBuf.ProtoMember(3)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool do_stop_transition
    {
      get { return __pbn__do_stop_transition ?? default(bool); }
      set
      {
        if (do_stop_transition == value) return;
        __pbn__do_stop_transition = value;
        IsChanged = true;
        OnPropertyChanged(nameof(do_stop_transition));
      }
    }
    public bool ShouldSerializedo_stop_transition()
    {
      return __pbn__do_stop_transition != null;
    }
    public void Resetdo_stop_transition()
    {
      __pbn__do_stop_transition = null;
    }

    [global::ProtoBuf.ProtoMember(4)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool do_start_transition
    {
      get { return __pbn__do_start_transition ?? default(bool); }
      set
      {
        if (do_start_transition == value) return;
        __pbn__do_start_transition = value;
        IsChanged = true;
        OnPropertyChanged(nameof(do_start_transition));
      }
    }
    public bool ShouldSerializedo_start_transition()
    {
      return __pbn__do_start_transition != null;
    }
    public void Resetdo_start_transition()
    {
      __pbn__do_start_transition = null;
    }
      
    /// <summary>
    /// The member numbers are the values carried on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum DataType
    {
        DATA_STAIRS = 1,
        DATA_ANIMATE = 2,
        DATA_LADDER = 3,
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class RouteStairsData : ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// Required fields use plain fields initialised to defaults rather than nullable ones, so they
    /// are always serialized, even when false or 0.
    /// </summary>
    private bool _traversing_up = default(bool);
    private uint _stair_count = default(uint);
    private uint? __pbn__walkstyle;
    private uint? __pbn__stairs_per_cycle;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public bool traversing_up
    {
      get { return _traversing_up; }
      set
      {
        if (_traversing_up == value) return;
        _traversing_up = value;
        IsChanged = true;
        OnPropertyChanged(nameof(traversing_up));
      }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public uint stair_count
    {
      get { return _stair_count; }
      set
      {
        if (_stair_count == value) return;
        _stair_count = value;
        IsChanged = true;
        OnPropertyChanged(nameof(stair_count));
      }
    }

    [global::ProtoBuf.ProtoMember(3)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint walkstyle
    {
      get { return __pbn__walkstyle ?? default(uint); }
      set
      {
        if (walkstyle == value) return;
        __pbn__walkstyle = value;
        IsChanged = true;
        OnPropertyChanged(nameof(walkstyle));
      }
    }
    public bool ShouldSerializewalkstyle()
    {
      return __pbn__walkstyle != null;
    }
    public void Resetwalkstyle()
    {
      __pbn__walkstyle = null;
    }

    /// <summary>
    /// Fallback is 1, matching DefaultValue(1u).
    /// </summary>
    [global::ProtoBuf.ProtoMember(4)]
    [global::System.ComponentModel.DefaultValue(1u)]
    public uint stairs_per_cycle
    {
      // Example: a fresh object reads stairs_per_cycle as 1. Setting 1 leaves it unset, and
      // setting 2 stores it and marks the object changed.
      get { return __pbn__stairs_per_cycle ?? 1; }
      set
      {
        if (stairs_per_cycle == value) return;
        __pbn__stairs_per_cycle = value;
        IsChanged = true;
        OnPropertyChanged(nameof(stairs_per_cycle));
      }
    }
    public bool ShouldSerializestairs_per_cycle()
    {
      return __pbn__stairs_per_cycle != null;
    }
    public void Resetstairs_per_cycle()
    {
      __pbn__stairs_per_cycle = null;
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class RouteLadderData : ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private bool _traversing_up = default(bool);
    private uint _step_count = default(uint);
    /// <summary>
    /// Nullable enums track presence the same way the nullable numeric fields do.
    /// </summary>
    private RouteLadderData.LadderType? __pbn__ladder_type;
    private RouteLadderData.PortalAlignment? __pbn__portal_alignment;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public bool traversing_up
    {
      get { return _traversing_up; }
      set
      {
        if (_traversing_up == value) return;
        _traversing_up = value;
        IsChanged = true;
        OnPropertyChanged(nameof(traversing_up));
      }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public uint step_count
    {
      get { return _step_count; }
      set
      {
        if (_step_count == value) return;
        _step_count = value;
        IsChanged = true;
        OnPropertyChanged(nameof(step_count));
      }
    }

    [global::ProtoBuf.ProtoMember(3)]
    [global::System.ComponentModel.DefaultValue(LadderType.LADDER_OCEAN)]
    public RouteLadderData.LadderType ladder_type
    {
      // LADDER_OCEAN is 0, so an unset field and an explicit ocean value read the same. Assigning
      // LADDER_OCEAN to a fresh object leaves the field unset and unserialized.
      get { return __pbn__ladder_type ?? LadderType.LADDER_OCEAN; }
      set
      {
        if (ladder_type == value) return;
        __pbn__ladder_type = value;
        IsChanged = true;
        OnPropertyChanged(nameof(ladder_type));
      }
    }
    public bool ShouldSerializeladder_type()
    {
      return __pbn__ladder_type != null;
    }
    public void Resetladder_type()
    {
      __pbn__ladder_type = null;
    }

    [global::ProtoBuf.ProtoMember(4)]
    [global::System.ComponentModel.DefaultValue(PortalAlignment.PA_FRONT)]
    public RouteLadderData.PortalAlignment portal_alignment
    {
      // PA_FRONT is the fallback, so assigning it to a fresh object is a no-op, as with
      // ladder_type.
      get { return __pbn__portal_alignment ?? PortalAlignment.PA_FRONT; }
      set
      {
        if (portal_alignment == value) return;
        __pbn__portal_alignment = value;
        IsChanged = true;
        OnPropertyChanged(nameof(portal_alignment));
      }
    }
    public bool ShouldSerializeportal_alignment()
    {
      return __pbn__portal_alignment != null;
    }
    public void Resetportal_alignment()
    {
      __pbn__portal_alignment = null;
    }

    /// <summary>
    /// The member numbers are the wire values. LADDER_OCEAN's 0 is also the fallback for an unset
    /// ladder_type.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum LadderType
    {
      LADDER_OCEAN = 0,
      LADDER_BUILD = 1,
    }

    /// <summary>
    /// The member numbers are the wire values. PA_FRONT's 0 is also the fallback for an unset
    /// portal_alignment.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum PortalAlignment
    {
      PA_FRONT = 0,
      PA_LEFT = 1,
      PA_RIGHT = 2,
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class RouteAnimateData : ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// Required field with no initialiser, so it starts null until assigned or read.
    /// </summary>
    private byte[] _arb_data;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public byte[] arb_data
    {
      get { return _arb_data; }
      set
      {
        // Reference comparison, as in RouteNodeData.data: replacing the array with equal bytes
        // still sets IsChanged.
        if (object.Equals(_arb_data, value)) return;
        _arb_data = value;
        IsChanged = true;
        OnPropertyChanged(nameof(arb_data));
      }
    }
  }
}
