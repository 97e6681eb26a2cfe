/*
 * Describes one dropdown entry as a protobuf-net message with text, an icon and an id.
 * DropdownPickerData holds these both in its item list and as its default item.
 */
namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class UiDialogDropdownItem : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    private LocalizedString itemText;

    [global::ProtoBuf.ProtoMember(1, Name=@"text")]
    public LocalizedString text
    {
      get
      {
        return this.itemText;
      }

      set
      {
        if (Equals(this.itemText, value)) return;
        this.itemText = value;
        this.IsChanged = true;
        this.OnPropertyChanged("text");
      }
    }

    private IconInfo iconInfo;

    [global::ProtoBuf.ProtoMember(2, Name=@"icon_info")]
    public IconInfo icon_info
    {
      get
      {
        return this.iconInfo;
      }

      set
      {
        if (Equals(this.iconInfo, value)) return;
        this.iconInfo = value;
        this.IsChanged = true;
        this.OnPropertyChanged("icon_info");
      }
    }

    /// <summary>
    /// An unset id reads as 0, so an item never given an id and one given id 0 look the same
    /// through the getter. Setting 0 on an unset id is ignored and the id stays unsent, which
    /// ShouldSerializeid reveals.
    /// </summary>
    private uint? __pbn__id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id")]
    public uint id
    {
      get { return __pbn__id ?? default(uint); }
      set { if (this.id == value) return; __pbn__id = value; this.IsChanged = true; OnPropertyChanged("id"); }
    }
    public bool ShouldSerializeid() => __pbn__id != null;
    public void Resetid() => __pbn__id = null;

  }
}
