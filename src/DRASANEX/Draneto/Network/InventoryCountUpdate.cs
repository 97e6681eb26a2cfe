/*
 * Batches counts per inventory type in a protobuf-net message. The outer view model holds a list
 * of nested InventoryCount entries. Each entry is also a view model with two required uint fields
 * whose setters set IsChanged and notify only when the value changes.
 */
using ProtoBuf;
using System.Collections.Generic;
using SolneNia.ViewModels;

namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class InventoryCountUpdate : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Get-only and created with the object, so it is never null; the serializer fills this
    /// instance, and because it is a plain List, adding or removing entries raises no notification
    /// on the owner.
    /// </summary>
    [ProtoMember(1)]
    public List<InventoryCountUpdate.InventoryCount> inventory_counts { get; } = new List<InventoryCountUpdate.InventoryCount>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoContract]
    public class InventoryCount : ViewModelBase, IExtensible
    {
      private IExtension __pbn__extensionData;
      private uint _inventoryType;
      private uint _count;

      IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

      [ProtoMember(1, IsRequired = true)]
      public uint inventory_type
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

      [ProtoMember(2, IsRequired = true)]
      public uint count
      {
        get => this._count;
        set
        {
          if (this._count == value)
            return;
          this._count = value;
          this.IsChanged = true;
          this.OnPropertyChanged(nameof (count));
        }
      }
    }
  }
}
