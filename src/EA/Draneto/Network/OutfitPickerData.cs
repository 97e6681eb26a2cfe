/*
 * Describes an outfit picker message made of rows, a thumbnail kind and outfit category filters.
 * Each setter sets IsChanged and raises OnPropertyChanged only on a real change.
 */
namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class OutfitPickerData : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [global::ProtoBuf.ProtoMember(1, Name=@"row_data")]
    public global::System.Collections.Generic.List<OutfitPickerRowData> row_data { get; } = new global::System.Collections.Generic.List<OutfitPickerRowData>();

    /// <summary>
    /// Unset reads as SIM_INFO, matching the DefaultValue attribute, and the setter compares with
    /// that. Assigning SIM_INFO to an unset field is therefore ignored and the field stays unsent,
    /// while assigning MANNEQUIN stores it and makes ShouldSerializethumbnail_type true.
    /// </summary>
    private ObjectPickerThumbnailType? __pbn__thumbnail_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"thumbnail_type")]
    [global::System.ComponentModel.DefaultValue(ObjectPickerThumbnailType.SIM_INFO)]
    public ObjectPickerThumbnailType thumbnail_type
    {
      get { return __pbn__thumbnail_type ?? ObjectPickerThumbnailType.SIM_INFO; }
      set { if (this.thumbnail_type == value) return; __pbn__thumbnail_type = value; this.IsChanged = true; OnPropertyChanged("thumbnail_type"); }
    }
    public bool ShouldSerializethumbnail_type() => __pbn__thumbnail_type != null;
    public void Resetthumbnail_type() => __pbn__thumbnail_type = null;

    private uint[] outfitCategoryFilters;

    [global::ProtoBuf.ProtoMember(3, Name=@"outfit_category_filters")]
    public uint[] outfit_category_filters
    {
      get
      {
        return this.outfitCategoryFilters;
      }

      set
      {
        // Arrays compare by reference here, so assigning a new array with the same contents still
        // counts as a change, while editing elements of the current array raises nothing.
        if (Equals(this.outfitCategoryFilters, value)) return;
        this.outfitCategoryFilters = value;
        this.IsChanged = true;
        this.OnPropertyChanged("outfit_category_filters");
      }
    }

    [global::ProtoBuf.ProtoContract(Name=@"ObjectPickerThumbnailType")]
    public enum ObjectPickerThumbnailType
    {
      SIM_INFO = 1,
      MANNEQUIN = 2
    }

  }
}
