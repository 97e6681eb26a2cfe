/*
 * Carries one change to a collection as a protobuf-net message that is also a bindable view model.
 * type and collection_id are required and kept in plain fields. The other scalar fields are
 * optional nullables: the ShouldSerialize methods tell the serializer whether each one is present,
 * and the Reset methods clear it. Every setter returns early when the new value equals what the
 * getter reports. Otherwise it stores the value, sets IsChanged and raises a change notification
 * with the property name.
 */
using ProtoBuf;
using System;
using SolneNia.ViewModels;
using EA.Draneto.Network;
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class CollectibleItemUpdate : ViewModelBase, IExtensible
  {
    /// <summary>
    /// Holds wire fields the serializer does not recognise, so they are written back out when the
    /// message is serialized again; GetExtensionObject creates it on demand.
    /// </summary>
    private IExtension __pbn__extensionData;
    private CollectibleItemUpdate.UpdateType _type;
    private ulong _collectionId;
    /// <summary>
    /// Null means the field was absent on the wire or has been reset; the getters turn null into 0.
    /// </summary>
    private ulong? __pbn__household_id;
    private ulong? __pbn__object_id;
    private ulong? __pbn__object_def_id;
    private ulong? __pbn__sim_id;
    private uint? __pbn__quality;
    private IconInfo _iconInfo;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// IsRequired makes the serializer write this field even when it holds its default value.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public CollectibleItemUpdate.UpdateType type
    {
      get => this._type;
      set
      {
        if (this._type == value)
          return;
        this._type = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (type));
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public ulong collection_id
    {
      get => this._collectionId;
      set
      {
        if (this._collectionId == value)
          return;
        this._collectionId = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (collection_id));
      }
    }

    [ProtoMember(3)]
    public ulong household_id
    {
      get => this.__pbn__household_id ?? new ulong();
      set
      {
        // Compares with the getter, not the raw field: on an unset field, setting 0 matches the
        // fallback 0 and returns, so the field stays absent and is not serialized; setting 5
        // stores 5 and marks it present.
        if (this.household_id == value)
          return;
        this.__pbn__household_id = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (household_id));
      }
    }

    /// <summary>
    /// protobuf-net calls this by name to decide whether tag 3 is written.
    /// </summary>
    public bool ShouldSerializehousehold_id() => this.__pbn__household_id.HasValue;

    /// <summary>
    /// Returns the field to absent without setting IsChanged or raising a notification;
    /// household_id then reads 0.
    /// </summary>
    public void Resethousehold_id() => this.__pbn__household_id = new ulong?();

    [ProtoMember(4)]
    public ulong object_id
    {
      get => this.__pbn__object_id ?? new ulong();
      set
      {
        if (this.object_id == value)
          return;
        this.__pbn__object_id = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (object_id));
      }
    }

    public bool ShouldSerializeobject_id() => this.__pbn__object_id.HasValue;

    public void Resetobject_id() => this.__pbn__object_id = new ulong?();

    [ProtoMember(5)]
    public ulong object_def_id
    {
      get => this.__pbn__object_def_id ?? new ulong();
      set
      {
        if (this.object_def_id == value)
          return;
        this.__pbn__object_def_id = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (object_def_id));
      }
    }

    public bool ShouldSerializeobject_def_id() => this.__pbn__object_def_id.HasValue;

    public void Resetobject_def_id() => this.__pbn__object_def_id = new ulong?();

    [ProtoMember(6)]
    public ulong sim_id
    {
      get => this.__pbn__sim_id ?? new ulong();
      set
      {
        if (this.sim_id == value)
          return;
        this.__pbn__sim_id = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (sim_id));
      }
    }

    public bool ShouldSerializesim_id() => this.__pbn__sim_id.HasValue;

    public void Resetsim_id() => this.__pbn__sim_id = new ulong?();

    [ProtoMember(7)]
    public uint quality
    {
      get => this.__pbn__quality ?? 0U;
      set
      {
        if (this.quality == value)
          return;
        this.__pbn__quality = new uint?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (quality));
      }
    }

    public bool ShouldSerializequality() => this.__pbn__quality.HasValue;

    public void Resetquality() => this.__pbn__quality = new uint?();

    [ProtoMember(8)]
    public IconInfo icon_info
    {
      get => this._iconInfo;
      set
      {
        // object.Equals treats two nulls as equal, so assigning null to an already null icon_info
        // does nothing.
        if (object.Equals(this._iconInfo, value))
          return;
        this._iconInfo = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (icon_info));
      }
    }

    /// <summary>
    /// Sent as its integer value; a new instance starts with TYPE_ADD because the backing field
    /// defaults to 0.
    /// </summary>
    [ProtoContract]
    public enum UpdateType
    {
      TYPE_ADD = 0,
      TYPE_REMOVE = 1,
      TYPE_DISCOVERY = 2,
    }
  }
}
