/*
 * Describes a purchase picker category as a protobuf-net message with a required tag type, an
 * icon, a description and a disabled tooltip. Fields 1 to 3 have the same shape as
 * PickerFilterData, and field 4 is added. Every setter returns early on an equal value; otherwise
 * it stores the value, sets IsChanged and raises OnPropertyChanged with the wire name.
 */
namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class PurchasePickerCategory : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// Required on the wire, so it is stored without a nullable wrapper and sent even when it is 0.
    /// </summary>
    private uint tagType;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tag_type")]
    public uint tag_type
    {
      get
      {
        return this.tagType;
      }

      set
      {
        if (this.tagType == value) return;
        this.tagType = value;
        this.IsChanged = true;
        this.OnPropertyChanged("tag_type");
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

    private LocalizedString descriptionText;

    [global::ProtoBuf.ProtoMember(3, Name=@"description")]
    public LocalizedString description
    {
      get
      {
        return this.descriptionText;
      }

      set
      {
        if (Equals(this.descriptionText, value)) return;
        this.descriptionText = value;
        this.IsChanged = true;
        this.OnPropertyChanged("description");
      }
    }

    private LocalizedString disabledTooltip;

    [global::ProtoBuf.ProtoMember(4, Name=@"disabled_tooltip")]
    public LocalizedString disabled_tooltip
    {
      get
      {
        return this.disabledTooltip;
      }

      set
      {
        // Equals here is the static object overload: two nulls count as equal, and null against a
        // set value counts as a change.
        if (Equals(this.disabledTooltip, value)) return;
        this.disabledTooltip = value;
        this.IsChanged = true;
        this.OnPropertyChanged("disabled_tooltip");
      }
    }

  }
}
