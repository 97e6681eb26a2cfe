/*
 * Describes one change to an inventory item as a protobuf-net message that is also a bindable view
 * model. type, inventory_id, object_id, inventory_type and stack_id are required and always
 * written. add_data and update_data are optional references that stay null unless assigned or
 * received. Setters store only differing values, then set IsChanged and raise a notification; the
 * class does not check which payload matches type.
 */
using ProtoBuf;
using System;
using SolneNia.ViewModels;
using EA.Draneto.Network;
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class InventoryItemUpdate : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private InventoryItemUpdate.UpdateType _type;
    private ulong _inventoryId;
    private ulong _objectId;
    private InventoryItemData _addData;
    private DynamicInventoryItemData _updateData;
    private InventoryItemUpdate.InventoryType _inventoryType;
    private ulong _stackId;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true)]
    public InventoryItemUpdate.UpdateType type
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
    public ulong inventory_id
    {
      get => this._inventoryId;
      set
      {
        if (this._inventoryId == value)
          return;
        this._inventoryId = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (inventory_id));
      }
    }

    [ProtoMember(3, IsRequired = true)]
    public ulong object_id
    {
      get => this._objectId;
      set
      {
        if (this._objectId == value)
          return;
        this._objectId = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (object_id));
      }
    }

    /// <summary>
    /// object.Equals returns true for two nulls and otherwise defers to the Equals of the stored
    /// value, so reassigning an equal payload raises nothing.
    /// </summary>
    [ProtoMember(4)]
    public InventoryItemData add_data
    {
      get => this._addData;
      set
      {
        if (object.Equals(this._addData, value))
          return;
        this._addData = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (add_data));
      }
    }

    [ProtoMember(5)]
    public DynamicInventoryItemData update_data
    {
      get => this._updateData;
      set
      {
        if (object.Equals(this._updateData, value))
          return;
        this._updateData = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (update_data));
      }
    }

    /// <summary>
    /// Required, so TYPE_OBJECT (0) is still written when left at its default.
    /// </summary>
    [ProtoMember(6, IsRequired = true)]
    public InventoryItemUpdate.InventoryType inventory_type
    {
      get => this._inventoryType;
      set
      {
        if (this._inventoryType == value)
          return;
        this._inventoryType = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (inventory_type));
      }
    }

    [ProtoMember(7, IsRequired = true)]
    public ulong stack_id
    {
      get => this._stackId;
      set
      {
        if (this._stackId == value)
          return;
        this._stackId = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (stack_id));
      }
    }

    /// <summary>
    /// OpenInventory and OpenInventoryWithPreselectedFilters also use this enum, so changing its
    /// values changes those messages too.
    /// </summary>
    [ProtoContract]
    public enum InventoryType
    {
      TYPE_OBJECT = 0,
      TYPE_SHARED = 1,
    }

    /// <summary>
    /// Enum values are sent as integers, so their numbers, not their names, must match the peer; a
    /// new instance reads TYPE_ADD because the backing field starts at 0.
    /// </summary>
    [ProtoContract]
    public enum UpdateType
    {
      TYPE_ADD = 0,
      TYPE_UPDATE = 1,
      TYPE_REMOVE = 2,
      TYPE_SET_STACK_OPTION = 3,
    }
  }
}
