/*
 * Asks for an inventory to be opened, as a protobuf-net message that is also a bindable view
 * model. All four fields are optional nullables. Each getter falls back to a default when its
 * field is absent, and each ShouldSerialize method tells the serializer whether to write its tag.
 * Each Reset method makes its field absent again without raising a notification.
 */
using ProtoBuf;
using System.ComponentModel;
using SolneNia.ViewModels;
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class OpenInventory : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__object_id;
    private InventoryItemUpdate.InventoryType? __pbn__inventory_type;
    private ulong? __pbn__inventory_id;
    private bool? __pbn__sim_only;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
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

    /// <summary>
    /// DefaultValue records the same TYPE_OBJECT that the getter falls back to, so an absent field
    /// and a default one read alike.
    /// </summary>
    [DefaultValue(InventoryItemUpdate.InventoryType.TYPE_OBJECT)]
    [ProtoMember(2)]
    public InventoryItemUpdate.InventoryType inventory_type
    {
      get => this.__pbn__inventory_type ?? InventoryItemUpdate.InventoryType.TYPE_OBJECT;
      set
      {
        // Compared through the getter: assigning TYPE_OBJECT while absent returns early and stays
        // unwritten, while TYPE_SHARED is stored and written as 1.
        if (this.inventory_type == value)
          return;
        this.__pbn__inventory_type = new InventoryItemUpdate.InventoryType?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (inventory_type));
      }
    }

    public bool ShouldSerializeinventory_type() => this.__pbn__inventory_type.HasValue;

    public void Resetinventory_type() => this.__pbn__inventory_type = new InventoryItemUpdate.InventoryType?();

    [ProtoMember(3)]
    public ulong inventory_id
    {
      get => this.__pbn__inventory_id ?? new ulong();
      set
      {
        if (this.inventory_id == value)
          return;
        this.__pbn__inventory_id = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (inventory_id));
      }
    }

    public bool ShouldSerializeinventory_id() => this.__pbn__inventory_id.HasValue;

    public void Resetinventory_id() => this.__pbn__inventory_id = new ulong?();

    [ProtoMember(4)]
    public bool sim_only
    {
      get => this.__pbn__sim_only ?? false;
      set
      {
        // Setting false while absent returns early; once true has been stored, setting false keeps
        // the field present with false.
        if (this.sim_only == value)
          return;
        this.__pbn__sim_only = new bool?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (sim_only));
      }
    }

    public bool ShouldSerializesim_only() => this.__pbn__sim_only.HasValue;

    public void Resetsim_only() => this.__pbn__sim_only = new bool?();
  }
}
