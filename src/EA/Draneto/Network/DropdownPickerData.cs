/*
 * Carries a dropdown picker's state as a protobuf-net message that is also a bindable view model:
 * a default item, the item list, an invalid tooltip, a selected id and an options value. Setters
 * store the value, set IsChanged and raise OnPropertyChanged only when the new value differs from
 * the old one.
 */
namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class DropdownPickerData : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds fields this class does not declare, so decoding and then re-encoding keeps them;
    /// GetExtensionObject creates it on demand.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    private UiDialogDropdownItem defaultItem;

    [global::ProtoBuf.ProtoMember(1, Name=@"default_item")]
    public UiDialogDropdownItem default_item
    {
      get
      {
        return this.defaultItem;
      }

      set
      {
        if (Equals(this.defaultItem, value)) return;
        this.defaultItem = value;
        this.IsChanged = true;
        this.OnPropertyChanged("default_item");
      }
    }

    /// <summary>
    /// Get-only and created up front, so decoding appends into this list; adding or removing items
    /// sets no IsChanged and raises no notification.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"items")]
    public global::System.Collections.Generic.List<UiDialogDropdownItem> items { get; } = new global::System.Collections.Generic.List<UiDialogDropdownItem>();

    private LocalizedString invalidTooltip;

    [global::ProtoBuf.ProtoMember(3, Name=@"invalid_tooltip")]
    public LocalizedString invalid_tooltip
    {
      get
      {
        return this.invalidTooltip;
      }

      set
      {
        if (Equals(this.invalidTooltip, value)) return;
        this.invalidTooltip = value;
        this.IsChanged = true;
        this.OnPropertyChanged("invalid_tooltip");
      }
    }

    /// <summary>
    /// Null means unset. The getter maps null to 0 and the setter compares with that value, so
    /// setting 0 on an unset id returns early, the field stays null and is not sent.
    /// Resetselected_item_id clears it without notifying.
    /// </summary>
    private uint? __pbn__selected_item_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"selected_item_id")]
    public uint selected_item_id
    {
      get { return __pbn__selected_item_id ?? default(uint); }
      set { if (this.selected_item_id == value) return; __pbn__selected_item_id = value; this.IsChanged = true; OnPropertyChanged("selected_item_id"); }
    }
    public bool ShouldSerializeselected_item_id() => __pbn__selected_item_id != null;
    public void Resetselected_item_id() => __pbn__selected_item_id = null;

    private uint? __pbn__options;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"options")]
    public uint options
    {
      get { return __pbn__options ?? default(uint); }
      set { if (this.options == value) return; __pbn__options = value; this.IsChanged = true; OnPropertyChanged("options"); }
    }
    public bool ShouldSerializeoptions() => __pbn__options != null;
    public void Resetoptions() => __pbn__options = null;

  }
}
