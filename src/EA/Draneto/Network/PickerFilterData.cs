/*
 * Describes one picker filter as a protobuf-net message with a required tag type, an icon and a
 * description. Each is bound through a setter that sets IsChanged and raises OnPropertyChanged
 * only on a change.
 */
namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class PickerFilterData : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// A plain uint rather than a nullable, because the field is required: it has no unset state,
    /// and 0 is an ordinary value that is written out.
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
        // Null is accepted, and replacing a set icon with null counts as a change and notifies.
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

  }
}
