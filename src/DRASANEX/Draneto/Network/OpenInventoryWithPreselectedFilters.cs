/*
 * Asks for an inventory to be opened with a filter already chosen, in a protobuf-net message that
 * is also a bindable view model. Its four fields are optional nullables, and the getters fall back
 * to 0 or TYPE_OBJECT. ShouldSerialize methods tell the serializer whether to write each tag, and
 * Reset methods make a field absent again without setting IsChanged.
 */
using ProtoBuf;
using System.ComponentModel;
using SolneNia.ViewModels;
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class OpenInventoryWithPreselectedFilters : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__object_id;
    /// <summary>
    /// Reuses the nested enum of InventoryItemUpdate, so both messages share its numbering.
    /// </summary>
    private InventoryItemUpdate.InventoryType? __pbn__inventory_type;
    private ulong? __pbn__inventory_id;
    private uint? __pbn__filter_tag;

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

    [DefaultValue(InventoryItemUpdate.InventoryType.TYPE_OBJECT)]
    [ProtoMember(2)]
    public InventoryItemUpdate.InventoryType inventory_type
    {
      get => this.__pbn__inventory_type ?? InventoryItemUpdate.InventoryType.TYPE_OBJECT;
      set
      {
        // Compared through the getter: TYPE_OBJECT on an absent field is a no-op, so it stays
        // unwritten and reads TYPE_OBJECT anyway.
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
    public uint filter_tag
    {
      get => this.__pbn__filter_tag ?? 0U;
      set
      {
        // Setting filter_tag to 0 on an absent field returns early and nothing is sent; any other
        // value, say 7, is stored and written under tag 4.
        if (this.filter_tag == value)
          return;
        this.__pbn__filter_tag = new uint?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (filter_tag));
      }
    }

    public bool ShouldSerializefilter_tag() => this.__pbn__filter_tag.HasValue;

    /// <summary>
    /// Clears presence only; filter_tag reads 0 afterwards and no notification is raised.
    /// </summary>
    public void Resetfilter_tag() => this.__pbn__filter_tag = new uint?();
  }
}
