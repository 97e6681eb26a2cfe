using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.ComponentModel;

namespace EA.Draneto.Network {
  /// <summary>
  /// Message for the metadata of one shared tray item. Each property keeps protobuf presence
  /// through a nullable or reference backing field. Each setter skips equal values, otherwise marks
  /// the object changed and raises PropertyChanged for the editing screen.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class TrayMetadata : ViewModelBase, global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds fields read from the stream that this class does not declare, so they go back out on
    /// write instead of being dropped.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// Explicit IExtensible implementation that protobuf-net calls to keep unknown fields. Its
    /// backing field is created lazily only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [global::ProtoBuf.ProtoMember(1)]
    public ulong id {
      get => __pbn__id.GetValueOrDefault();
      set { 
        // Comparing through the getter means an unset field and an explicit 0 look equal, so
        // assigning 0 to a never-set id is ignored and the field stays absent when written. The
        // same holds for every nullable-backed property in this class.
        if (id == value) {
          return;
        }
        __pbn__id = value;
        // IsChanged is set before the notification so a listener reacting to the change already
        // sees the object as dirty.
        IsChanged = true;
        OnPropertyChanged(nameof(id));
      }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializeid() => __pbn__id != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetid() => __pbn__id = null;
    private ulong? __pbn__id;

    /// <summary>
    /// The DefaultValue matches what GetValueOrDefault yields for an unset enum only if
    /// EXCHANGE_INVALIDTYPE is the zero member. ShouldSerializetype still decides presence by the
    /// nullable field, not by this default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2), global::System.ComponentModel.DefaultValue(ExchangeItemTypes.EXCHANGE_INVALIDTYPE)]
    public ExchangeItemTypes type {
      get => __pbn__type.GetValueOrDefault();
      set { 
        if (type == value) {
          return;
        }
        __pbn__type = value;
        IsChanged = true;
        OnPropertyChanged(nameof(type));
        }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializetype() => __pbn__type != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resettype() => __pbn__type = null;
    private ExchangeItemTypes? __pbn__type;

    [global::ProtoBuf.ProtoMember(3)]
    public byte[] remote_id {
      get => __pbn__remote_id;
      set { 
        // This compares references, not contents. A new array with the same bytes counts as a
        // change and marks the object dirty. Changing bytes inside the current array raises
        // nothing and leaves IsChanged untouched.
        if (remote_id == value) {
          return;
        }
        __pbn__remote_id = value;
        IsChanged = true;
        OnPropertyChanged(nameof(remote_id));
        }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializeremote_id() => __pbn__remote_id != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetremote_id() => __pbn__remote_id = null;
    private byte[] __pbn__remote_id;

    [global::ProtoBuf.ProtoMember(4), global::System.ComponentModel.DefaultValue("")]
    public string name {
      // An absent value reads as "", so callers can't tell it from an explicit empty string
      // without ShouldSerializename.
      get => __pbn__name ?? "";
      set { 
        // This compares the raw field, not the getter. Assigning "" to an unset name therefore
        // counts as a change: it marks the object dirty and makes the field present when written,
        // even though the getter returned "" before and after.
        if (string.Equals(__pbn__name, value, StringComparison.Ordinal)) {
          return;
        }
        __pbn__name = value;
        IsChanged = true;
        OnPropertyChanged(nameof(name));
        }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializename() => __pbn__name != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetname() => __pbn__name = null;
    private string __pbn__name;

    [global::ProtoBuf.ProtoMember(5), global::System.ComponentModel.DefaultValue("")]
    public string description {
      get => __pbn__description ?? "";
      set { 
        if (string.Equals(__pbn__description, value, StringComparison.Ordinal)) {
          return;
        }
        __pbn__description = value;
        IsChanged = true;
        OnPropertyChanged(nameof(description));
        }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializedescription() => __pbn__description != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetdescription() => __pbn__description = null;
    private string __pbn__description;

    [global::ProtoBuf.ProtoMember(6)]
    public ulong creator_id {
      get => __pbn__creator_id.GetValueOrDefault();
      set { 
        if (creator_id == value) {
          return;
        }
        __pbn__creator_id = value;
        IsChanged = true;
        OnPropertyChanged(nameof(creator_id));
      }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializecreator_id() => __pbn__creator_id != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetcreator_id() => __pbn__creator_id = null;
    private ulong? __pbn__creator_id;

    [global::ProtoBuf.ProtoMember(7), global::System.ComponentModel.DefaultValue("")]
    public string creator_name {
      get => __pbn__creator_name ?? "";
      set { 
        if (string.Equals(__pbn__creator_name, value, StringComparison.Ordinal)) {
          return;
        }
        __pbn__creator_name = value;
        IsChanged = true;
        OnPropertyChanged(nameof(creator_name));
        }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializecreator_name() => __pbn__creator_name != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetcreator_name() => __pbn__creator_name = null;
    private string __pbn__creator_name;

    [global::ProtoBuf.ProtoMember(8)]
    public ulong favorites {
      get => __pbn__favorites.GetValueOrDefault();
      set { 
        if (favorites == value) {
          return;
        }
        __pbn__favorites = value;
        IsChanged = true;
        OnPropertyChanged(nameof(favorites));
      }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializefavorites() => __pbn__favorites != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetfavorites() => __pbn__favorites = null;
    private ulong? __pbn__favorites;

    [global::ProtoBuf.ProtoMember(9)]
    public ulong downloads {
      get => __pbn__downloads.GetValueOrDefault();
      set { 
        if (downloads == value) {
          return;
        }
        __pbn__downloads = value;
        IsChanged = true;
        OnPropertyChanged(nameof(downloads));
      }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializedownloads() => __pbn__downloads != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetdownloads() => __pbn__downloads = null;
    private ulong? __pbn__downloads;

    /// <summary>
    /// Nested message with no ShouldSerialize pair; presence is simply whether the reference is
    /// non-null. Edits made inside the nested object set its own IsChanged, not this one's.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10)]
    public TrayMetadata.SpecificData metadata {
      get => _metadata;
      set { 
        // Only replacing the whole object is seen here. Setting the same instance again is a
        // no-op.
        if (metadata == value) {
          return;
        }
        _metadata = value;
        IsChanged = true;
        OnPropertyChanged(nameof(metadata));
        }
    }
    private TrayMetadata.SpecificData _metadata;

    [global::ProtoBuf.ProtoMember(11)]
    public ulong item_timestamp {
      get => __pbn__item_timestamp.GetValueOrDefault();
      set { 
        if (item_timestamp == value) {
          return;
        }
        __pbn__item_timestamp = value;
        IsChanged = true;
        OnPropertyChanged(nameof(item_timestamp));
      }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializeitem_timestamp() => __pbn__item_timestamp != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetitem_timestamp() => __pbn__item_timestamp = null;
    private ulong? __pbn__item_timestamp;

    /// <summary>
    /// Repeated field backed by a plain array. Null and an empty array both write no elements. When
    /// read back the field is null or a new array, so it can never come back equal by reference to
    /// the array that was written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12)]
    public ulong[] mtx_ids {
      get => _mtx_ids;
      set { 
        // Reference comparison: the dirty flag and notification fire only when the array is
        // replaced, never on element edits.
        if (mtx_ids == value) {
          return;
        }
        _mtx_ids = value;
        IsChanged = true;
        OnPropertyChanged(nameof(mtx_ids));
      }
    }
    private ulong[] _mtx_ids;

    [global::ProtoBuf.ProtoMember(13)]
    public byte[] creator_uuid {
      get => __pbn__creator_uuid;
      set { 
        if (creator_uuid == value) {
          return;
        }
        __pbn__creator_uuid = value;
        IsChanged = true;
        OnPropertyChanged(nameof(creator_uuid));
        }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializecreator_uuid() => __pbn__creator_uuid != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetcreator_uuid() => __pbn__creator_uuid = null;
    private byte[] __pbn__creator_uuid;

    [global::ProtoBuf.ProtoMember(14)]
    public ulong modifier_id {
      get => __pbn__modifier_id.GetValueOrDefault();
      set { 
        if (modifier_id == value) {
          return;
        }
        __pbn__modifier_id = value;
        IsChanged = true;
        OnPropertyChanged(nameof(modifier_id));
      }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializemodifier_id() => __pbn__modifier_id != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetmodifier_id() => __pbn__modifier_id = null;
    private ulong? __pbn__modifier_id;

    [global::ProtoBuf.ProtoMember(15), global::System.ComponentModel.DefaultValue("")]
    public string modifier_name {
      get => __pbn__modifier_name ?? "";
      set { 
        if (string.Equals(__pbn__modifier_name, value, StringComparison.Ordinal)) {
          return;
        }
        __pbn__modifier_name = value;
        IsChanged = true;
        OnPropertyChanged(nameof(modifier_name));
        }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializemodifier_name() => __pbn__modifier_name != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetmodifier_name() => __pbn__modifier_name = null;
    private string __pbn__modifier_name;

    /// <summary>
    /// Repeated uint field. Array identity rules are the same as for mtx_ids.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16)]
    public uint[] meta_info {
      get => _meta_info;
      set { 
        if (meta_info == value) {
          return;
        }
        _meta_info = value;
        IsChanged = true;
        OnPropertyChanged(nameof(meta_info));
      }
    }
    private uint[] _meta_info;

    /// <summary>
    /// Signed int field. protobuf-net writes negative values of an int field as ten-byte varints
    /// unless a zigzag data format is given, and none is given here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17)]
    public int verify_code {
      get => __pbn__verify_code.GetValueOrDefault();
      set { 
        if (verify_code == value) {
          return;
        }
        __pbn__verify_code = value;
        IsChanged = true;
        OnPropertyChanged(nameof(verify_code));
      }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializeverify_code() => __pbn__verify_code != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetverify_code() => __pbn__verify_code = null;
    private int? __pbn__verify_code;

    /// <summary>
    /// Field numbers skip 18 and 19 and jump from 21 to 25. Values under those numbers on the wire
    /// are kept by the extension object, not by properties.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20)]
    public uint custom_image_count {
      get => __pbn__custom_image_count.GetValueOrDefault();
      set { 
        if (custom_image_count == value) {
          return;
        }
        __pbn__custom_image_count = value;
        IsChanged = true;
        OnPropertyChanged(nameof(custom_image_count));
      }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializecustom_image_count() => __pbn__custom_image_count != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetcustom_image_count() => __pbn__custom_image_count = null;
    private uint? __pbn__custom_image_count;

    [global::ProtoBuf.ProtoMember(21)]
    public uint mannequin_count {
      get => __pbn__mannequin_count.GetValueOrDefault();
      set { 
        if (mannequin_count == value) {
          return;
        }
        __pbn__mannequin_count = value;
        IsChanged = true;
        OnPropertyChanged(nameof(mannequin_count));
      }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializemannequin_count() => __pbn__mannequin_count != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetmannequin_count() => __pbn__mannequin_count = null;
    private uint? __pbn__mannequin_count;

    [global::ProtoBuf.ProtoMember(25)]
    public ulong indexed_counter {
      get => __pbn__indexed_counter.GetValueOrDefault();
      set { 
        if (indexed_counter == value) {
          return;
        }
        __pbn__indexed_counter = value;
        IsChanged = true;
        OnPropertyChanged(nameof(indexed_counter));
      }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializeindexed_counter() => __pbn__indexed_counter != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetindexed_counter() => __pbn__indexed_counter = null;
    private ulong? __pbn__indexed_counter;

    /// <summary>
    /// Creator and modifier platform fields are separate from sd_creator_platform and
    /// sd_modifier_platform inside SpecificData. Nothing here keeps the two pairs in sync.
    /// </summary>
    [global::ProtoBuf.ProtoMember(26), global::System.ComponentModel.DefaultValue(ExchangeItemPlatform.EXCHANGE_PLATFORM_UNKNOWN)]
    public ExchangeItemPlatform creator_platform {
      get => __pbn__creator_platform.GetValueOrDefault();
      set { 
        if (creator_platform == value) {
          return;
        }
        __pbn__creator_platform = value;
        IsChanged = true;
        OnPropertyChanged(nameof(creator_platform));
        }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializecreator_platform() => __pbn__creator_platform != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetcreator_platform() => __pbn__creator_platform = null;
    private ExchangeItemPlatform? __pbn__creator_platform;

    [global::ProtoBuf.ProtoMember(27), global::System.ComponentModel.DefaultValue(ExchangeItemPlatform.EXCHANGE_PLATFORM_UNKNOWN)]
    public ExchangeItemPlatform modifier_platform {
      get => __pbn__modifier_platform.GetValueOrDefault();
      set { 
        if (modifier_platform == value) {
          return;
        }
        __pbn__modifier_platform = value;
        IsChanged = true;
        OnPropertyChanged(nameof(modifier_platform));
        }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializemodifier_platform() => __pbn__modifier_platform != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetmodifier_platform() => __pbn__modifier_platform = null;
    private ExchangeItemPlatform? __pbn__modifier_platform;

    [global::ProtoBuf.ProtoMember(28)]
    public ulong creator_platform_id {
      get => __pbn__creator_platform_id.GetValueOrDefault();
      set { 
        if (creator_platform_id == value) {
          return;
        }
        __pbn__creator_platform_id = value;
        IsChanged = true;
        OnPropertyChanged(nameof(creator_platform_id));
      }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializecreator_platform_id() => __pbn__creator_platform_id != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetcreator_platform_id() => __pbn__creator_platform_id = null;
    private ulong? __pbn__creator_platform_id;

    [global::ProtoBuf.ProtoMember(29), global::System.ComponentModel.DefaultValue("")]
    public string creator_platform_name {
      get => __pbn__creator_platform_name ?? "";
      set { 
        if (string.Equals(__pbn__creator_platform_name, value, StringComparison.Ordinal)) {
          return;
        }
        __pbn__creator_platform_name = value;
        IsChanged = true;
        OnPropertyChanged(nameof(creator_platform_name));
        }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializecreator_platform_name() => __pbn__creator_platform_name != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetcreator_platform_name() => __pbn__creator_platform_name = null;
    private string __pbn__creator_platform_name;

    [global::ProtoBuf.ProtoMember(30)]
    public ulong modifier_platform_id {
      get => __pbn__modifier_platform_id.GetValueOrDefault();
      set { 
        if (modifier_platform_id == value) {
          return;
        }
        __pbn__modifier_platform_id = value;
        IsChanged = true;
        OnPropertyChanged(nameof(modifier_platform_id));
      }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializemodifier_platform_id() => __pbn__modifier_platform_id != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetmodifier_platform_id() => __pbn__modifier_platform_id = null;
    private ulong? __pbn__modifier_platform_id;

    [global::ProtoBuf.ProtoMember(31), global::System.ComponentModel.DefaultValue("")]
    public string modifier_platform_name {
      get => __pbn__modifier_platform_name ?? "";
      set { 
        if (string.Equals(__pbn__modifier_platform_name, value, StringComparison.Ordinal)) {
          return;
        }
        __pbn__modifier_platform_name = value;
        IsChanged = true;
        OnPropertyChanged(nameof(modifier_platform_name));
        }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializemodifier_platform_name() => __pbn__modifier_platform_name != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetmodifier_platform_name() => __pbn__modifier_platform_name = null;
    private string __pbn__modifier_platform_name;

    /// <summary>
    /// BaseUri.BaseUriType is declared elsewhere. Absent values read as that enum's zero member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(32), global::System.ComponentModel.DefaultValue(BaseUri.BaseUriType.UNKNOWN)]
    public BaseUri.BaseUriType image_uri_type {
      get => __pbn__image_uri_type.GetValueOrDefault();
      set { 
        if (image_uri_type == value) {
          return;
        }
        __pbn__image_uri_type = value;
        IsChanged = true;
        OnPropertyChanged(nameof(image_uri_type));
        }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializeimage_uri_type() => __pbn__image_uri_type != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetimage_uri_type() => __pbn__image_uri_type = null;
    private BaseUri.BaseUriType? __pbn__image_uri_type;

    [global::ProtoBuf.ProtoMember(33)]
    public ulong shared_timestamp {
      get => __pbn__shared_timestamp.GetValueOrDefault();
      set { 
        if (shared_timestamp == value) {
          return;
        }
        __pbn__shared_timestamp = value;
        IsChanged = true;
        OnPropertyChanged(nameof(shared_timestamp));
      }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializeshared_timestamp() => __pbn__shared_timestamp != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetshared_timestamp() => __pbn__shared_timestamp = null;
    private ulong? __pbn__shared_timestamp;

    /// <summary>
    /// For a nullable bool, assigning false to an unset field equals the getter's default. The
    /// assignment is ignored and the field stays absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(34)]
    public bool liked {
      get => __pbn__liked.GetValueOrDefault();
      set { 
        if (liked == value) {
          return;
        }
        __pbn__liked = value;
        IsChanged = true;
        OnPropertyChanged(nameof(liked));
      }
    }
    /// <summary>Gets or sets whether the associated field has a value</summary>
    public bool ShouldSerializeliked() => __pbn__liked != null;
    /// <summary>Resets the associated field to a null value</summary>
    public void Resetliked() => __pbn__liked = null;
    private bool? __pbn__liked;

    /// <summary>
    /// Nested message carrying a single repeated uint list. It has its own change tracking, which
    /// is not forwarded to the SpecificData that owns it.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
      public class ExtraThumbnailInfo : ViewModelBase, global::ProtoBuf.IExtensible {
      private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

      [global::ProtoBuf.ProtoMember(1)]
      public uint[] thumbnail_info {
        get => _thumbnail_info;
        set { 
          if (thumbnail_info == value) {
            return;
          }
          _thumbnail_info = value;
          IsChanged = true;
          OnPropertyChanged(nameof(thumbnail_info));
          }
      }
      private uint[] _thumbnail_info;

    }
    /// <summary>
    /// Type-specific part of the item. It holds at most one kind of metadata in practice, but
    /// nothing here stops bp_metadata, hh_metadata and ro_metadata from all being set at once.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SpecificData : ViewModelBase, global::ProtoBuf.IExtensible {
      private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

      [global::ProtoBuf.ProtoMember(1)]
      public TrayBlueprintMetadata bp_metadata {
        get => _bp_metadata;
        set { 
          if (bp_metadata == value) {
            return;
          }
          _bp_metadata = value;
          IsChanged = true;
          OnPropertyChanged(nameof(bp_metadata));
          }
      }
      private TrayBlueprintMetadata _bp_metadata;

      [global::ProtoBuf.ProtoMember(2)]
      public TrayHouseholdMetadata hh_metadata {
        get => _hh_metadata;
        set { 
          if (hh_metadata == value) {
            return;
          }
          _hh_metadata = value;
          IsChanged = true;
          OnPropertyChanged(nameof(hh_metadata));
          }
      }
      private TrayHouseholdMetadata _hh_metadata;

      /// <summary>
      /// Declared out of field-number order: its tag is 7, after 3 to 6. protobuf-net writes fields
      /// by tag number, not by declaration order, so moving this declaration does not change the
      /// output.
      /// </summary>
      [global::ProtoBuf.ProtoMember(7)]
      public TrayRoomBlueprintMetadata ro_metadata {
        get => _ro_metadata;
        set { 
          if (ro_metadata == value) {
            return;
          }
          _ro_metadata = value;
          IsChanged = true;
          OnPropertyChanged(nameof(ro_metadata));
          }
      }
      private TrayRoomBlueprintMetadata _ro_metadata;

      [global::ProtoBuf.ProtoMember(3)]
      public bool is_hidden {
        get => __pbn__is_hidden.GetValueOrDefault();
        set { 
          if (is_hidden == value) {
            return;
          }
          __pbn__is_hidden = value;
          IsChanged = true;
          OnPropertyChanged(nameof(is_hidden));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializeis_hidden() => __pbn__is_hidden != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetis_hidden() => __pbn__is_hidden = null;
      private bool? __pbn__is_hidden;

      [global::ProtoBuf.ProtoMember(4)]
      public bool is_downloadtemp {
        get => __pbn__is_downloadtemp.GetValueOrDefault();
        set { 
          if (is_downloadtemp == value) {
            return;
          }
          __pbn__is_downloadtemp = value;
          IsChanged = true;
          OnPropertyChanged(nameof(is_downloadtemp));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializeis_downloadtemp() => __pbn__is_downloadtemp != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetis_downloadtemp() => __pbn__is_downloadtemp = null;
      private bool? __pbn__is_downloadtemp;

      [global::ProtoBuf.ProtoMember(5)]
      public bool is_modded_content {
        get => __pbn__is_modded_content.GetValueOrDefault();
        set { 
          if (is_modded_content == value) {
            return;
          }
          __pbn__is_modded_content = value;
          IsChanged = true;
          OnPropertyChanged(nameof(is_modded_content));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializeis_modded_content() => __pbn__is_modded_content != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetis_modded_content() => __pbn__is_modded_content = null;
      private bool? __pbn__is_modded_content;

      [global::ProtoBuf.ProtoMember(6)]
      public TrayMetadata.ExtraThumbnailInfo xti {
        get => _xti;
        set { 
          if (xti == value) {
            return;
          }
          _xti = value;
          IsChanged = true;
          OnPropertyChanged(nameof(xti));
          }
      }
      private TrayMetadata.ExtraThumbnailInfo _xti;

      [global::ProtoBuf.ProtoMember(8), global::System.ComponentModel.DefaultValue("")]
      public string description_hashtags {
        get => __pbn__description_hashtags ?? "";
        set { 
          if (string.Equals(__pbn__description_hashtags, value, StringComparison.Ordinal)) {
            return;
          }
          __pbn__description_hashtags = value;
          IsChanged = true;
          OnPropertyChanged(nameof(description_hashtags));
          }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializedescription_hashtags() => __pbn__description_hashtags != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetdescription_hashtags() => __pbn__description_hashtags = null;
      private string __pbn__description_hashtags;

      [global::ProtoBuf.ProtoMember(9)]
      public ulong language_id {
        get => __pbn__language_id.GetValueOrDefault();
        set { 
          if (language_id == value) {
            return;
          }
          __pbn__language_id = value;
          IsChanged = true;
          OnPropertyChanged(nameof(language_id));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializelanguage_id() => __pbn__language_id != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetlanguage_id() => __pbn__language_id = null;
      private ulong? __pbn__language_id;

      [global::ProtoBuf.ProtoMember(10)]
      public ulong sku_id {
        get => __pbn__sku_id.GetValueOrDefault();
        set { 
          if (sku_id == value) {
            return;
          }
          __pbn__sku_id = value;
          IsChanged = true;
          OnPropertyChanged(nameof(sku_id));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializesku_id() => __pbn__sku_id != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetsku_id() => __pbn__sku_id = null;
      private ulong? __pbn__sku_id;

      [global::ProtoBuf.ProtoMember(11)]
      public bool is_maxis_content {
        get => __pbn__is_maxis_content.GetValueOrDefault();
        set { 
          if (is_maxis_content == value) {
            return;
          }
          __pbn__is_maxis_content = value;
          IsChanged = true;
          OnPropertyChanged(nameof(is_maxis_content));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializeis_maxis_content() => __pbn__is_maxis_content != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetis_maxis_content() => __pbn__is_maxis_content = null;
      private bool? __pbn__is_maxis_content;

      [global::ProtoBuf.ProtoMember(12)]
      public uint payloadsize {
        get => __pbn__payloadsize.GetValueOrDefault();
        set { 
          if (payloadsize == value) {
            return;
          }
          __pbn__payloadsize = value;
          IsChanged = true;
          OnPropertyChanged(nameof(payloadsize));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializepayloadsize() => __pbn__payloadsize != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetpayloadsize() => __pbn__payloadsize = null;
      private uint? __pbn__payloadsize;

      [global::ProtoBuf.ProtoMember(13)]
      public bool was_reported {
        get => __pbn__was_reported.GetValueOrDefault();
        set { 
          if (was_reported == value) {
            return;
          }
          __pbn__was_reported = value;
          IsChanged = true;
          OnPropertyChanged(nameof(was_reported));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializewas_reported() => __pbn__was_reported != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetwas_reported() => __pbn__was_reported = null;
      private bool? __pbn__was_reported;

      [global::ProtoBuf.ProtoMember(14)]
      public bool was_reviewed_and_cleared {
        get => __pbn__was_reviewed_and_cleared.GetValueOrDefault();
        set { 
          if (was_reviewed_and_cleared == value) {
            return;
          }
          __pbn__was_reviewed_and_cleared = value;
          IsChanged = true;
          OnPropertyChanged(nameof(was_reviewed_and_cleared));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializewas_reviewed_and_cleared() => __pbn__was_reviewed_and_cleared != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetwas_reviewed_and_cleared() => __pbn__was_reviewed_and_cleared = null;
      private bool? __pbn__was_reviewed_and_cleared;

      [global::ProtoBuf.ProtoMember(15)]
      public bool is_image_modded_content {
        get => __pbn__is_image_modded_content.GetValueOrDefault();
        set { 
          if (is_image_modded_content == value) {
            return;
          }
          __pbn__is_image_modded_content = value;
          IsChanged = true;
          OnPropertyChanged(nameof(is_image_modded_content));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializeis_image_modded_content() => __pbn__is_image_modded_content != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetis_image_modded_content() => __pbn__is_image_modded_content = null;
      private bool? __pbn__is_image_modded_content;

      [global::ProtoBuf.ProtoMember(16), global::System.ComponentModel.DefaultValue(ExchangeItemPlatform.EXCHANGE_PLATFORM_UNKNOWN)]
      public ExchangeItemPlatform sd_creator_platform {
        get => __pbn__sd_creator_platform.GetValueOrDefault();
        set { 
          if (sd_creator_platform == value) {
            return;
          }
          __pbn__sd_creator_platform = value;
          IsChanged = true;
          OnPropertyChanged(nameof(sd_creator_platform));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializesd_creator_platform() => __pbn__sd_creator_platform != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetsd_creator_platform() => __pbn__sd_creator_platform = null;
      private ExchangeItemPlatform? __pbn__sd_creator_platform;

      [global::ProtoBuf.ProtoMember(17), global::System.ComponentModel.DefaultValue(ExchangeItemPlatform.EXCHANGE_PLATFORM_UNKNOWN)]
      public ExchangeItemPlatform sd_modifier_platform {
        get => __pbn__sd_modifier_platform.GetValueOrDefault();
        set { 
          if (sd_modifier_platform == value) {
            return;
          }
          __pbn__sd_modifier_platform = value;
          IsChanged = true;
          OnPropertyChanged(nameof(sd_modifier_platform));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializesd_modifier_platform() => __pbn__sd_modifier_platform != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetsd_modifier_platform() => __pbn__sd_modifier_platform = null;
      private ExchangeItemPlatform? __pbn__sd_modifier_platform;

      /// <summary>
      /// DefaultValue is given as a string parsed to ulong 0, matching the getter's default for an
      /// unset field.
      /// </summary>
      [global::ProtoBuf.ProtoMember(18), global::System.ComponentModel.DefaultValue(typeof(ulong), "0")]
      public ulong sd_creator_platform_persona_id {
        get => __pbn__sd_creator_platform_persona_id.GetValueOrDefault();
        set { 
          if (sd_creator_platform_persona_id == value) {
            return;
          }
          __pbn__sd_creator_platform_persona_id = value;
          IsChanged = true;
          OnPropertyChanged(nameof(sd_creator_platform_persona_id));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializesd_creator_platform_persona_id() => __pbn__sd_creator_platform_persona_id != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetsd_creator_platform_persona_id() => __pbn__sd_creator_platform_persona_id = null;
      private ulong? __pbn__sd_creator_platform_persona_id;

      [global::ProtoBuf.ProtoMember(19), global::System.ComponentModel.DefaultValue(typeof(ulong), "0")]
      public ulong sd_modifier_platform_persona_id {
        get => __pbn__sd_modifier_platform_persona_id.GetValueOrDefault();
        set { 
          if (sd_modifier_platform_persona_id == value) {
            return;
          }
          __pbn__sd_modifier_platform_persona_id = value;
          IsChanged = true;
          OnPropertyChanged(nameof(sd_modifier_platform_persona_id));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializesd_modifier_platform_persona_id() => __pbn__sd_modifier_platform_persona_id != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetsd_modifier_platform_persona_id() => __pbn__sd_modifier_platform_persona_id = null;
      private ulong? __pbn__sd_modifier_platform_persona_id;

      [global::ProtoBuf.ProtoMember(20)]
      public bool is_cg_item {
        get => __pbn__is_cg_item.GetValueOrDefault();
        set { 
          if (is_cg_item == value) {
            return;
          }
          __pbn__is_cg_item = value;
          IsChanged = true;
          OnPropertyChanged(nameof(is_cg_item));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializeis_cg_item() => __pbn__is_cg_item != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetis_cg_item() => __pbn__is_cg_item = null;
      private bool? __pbn__is_cg_item;

      [global::ProtoBuf.ProtoMember(21)]
      public bool is_cg_interested {
        get => __pbn__is_cg_interested.GetValueOrDefault();
        set { 
          if (is_cg_interested == value) {
            return;
          }
          __pbn__is_cg_interested = value;
          IsChanged = true;
          OnPropertyChanged(nameof(is_cg_interested));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializeis_cg_interested() => __pbn__is_cg_interested != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetis_cg_interested() => __pbn__is_cg_interested = null;
      private bool? __pbn__is_cg_interested;

      [global::ProtoBuf.ProtoMember(22), global::System.ComponentModel.DefaultValue("")]
      public string cg_name {
        get => __pbn__cg_name ?? "";
        set { 
          if (string.Equals(__pbn__cg_name, value, StringComparison.Ordinal)) {
            return;
          }
          __pbn__cg_name = value;
          IsChanged = true;
          OnPropertyChanged(nameof(cg_name));
          }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializecg_name() => __pbn__cg_name != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetcg_name() => __pbn__cg_name = null;
      private string __pbn__cg_name;

      [global::ProtoBuf.ProtoMember(23)]
      public ulong sku2_id {
        get => __pbn__sku2_id.GetValueOrDefault();
        set { 
          if (sku2_id == value) {
            return;
          }
          __pbn__sku2_id = value;
          IsChanged = true;
          OnPropertyChanged(nameof(sku2_id));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializesku2_id() => __pbn__sku2_id != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetsku2_id() => __pbn__sku2_id = null;
      private ulong? __pbn__sku2_id;

      /// <summary>
      /// Repeated field; only replacing the array raises a change.
      /// </summary>
      [global::ProtoBuf.ProtoMember(24)]
      public uint[] cds_patch_base_changelists {
        get => _cds_patch_base_changelists;
        set { 
          if (cds_patch_base_changelists == value) {
            return;
          }
          _cds_patch_base_changelists = value;
          IsChanged = true;
          OnPropertyChanged(nameof(cds_patch_base_changelists));
        }
      }
      private uint[] _cds_patch_base_changelists;

      [global::ProtoBuf.ProtoMember(25)]
      public bool cds_content_patch_mounted {
        get => __pbn__cds_content_patch_mounted.GetValueOrDefault();
        set { 
          if (cds_content_patch_mounted == value) {
            return;
          }
          __pbn__cds_content_patch_mounted = value;
          IsChanged = true;
          OnPropertyChanged(nameof(cds_content_patch_mounted));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializecds_content_patch_mounted() => __pbn__cds_content_patch_mounted != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetcds_content_patch_mounted() => __pbn__cds_content_patch_mounted = null;
      private bool? __pbn__cds_content_patch_mounted;

      /// <summary>
      /// Tag 1000 holds the enum form of the version, and tag 1001 holds the numeric form. Both can
      /// be present, and no code here derives one from the other.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1000), global::System.ComponentModel.DefaultValue(TrayMetadataVersion.v000)]
      public TrayMetadataVersion version_OBSOLETE {
        get => __pbn__version_OBSOLETE.GetValueOrDefault();
        set { 
          if (version_OBSOLETE == value) {
            return;
          }
          __pbn__version_OBSOLETE = value;
          IsChanged = true;
          OnPropertyChanged(nameof(version_OBSOLETE));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializeversion_OBSOLETE() => __pbn__version_OBSOLETE != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetversion_OBSOLETE() => __pbn__version_OBSOLETE = null;
      private TrayMetadataVersion? __pbn__version_OBSOLETE;

      /// <summary>
      /// The plain uint allows versions outside TrayMetadataVersion. Unset reads as 0, the same as
      /// v000.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1001), global::System.ComponentModel.DefaultValue(default(uint))]
      public uint version {
        get => __pbn__version.GetValueOrDefault();
        set { 
          if (version == value) {
            return;
          }
          __pbn__version = value;
          IsChanged = true;
          OnPropertyChanged(nameof(version));
        }
      }
      /// <summary>Gets or sets whether the associated field has a value</summary>
      public bool ShouldSerializeversion() => __pbn__version != null;
      /// <summary>Resets the associated field to a null value</summary>
      public void Resetversion() => __pbn__version = null;
      private uint? __pbn__version;

    }
    /// <summary>
    /// Enum names on the wire are the lowercase v-prefixed forms. The C# member casing differs
    /// (V100 versus v8000) without affecting serialization, since only the numeric value is
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum TrayMetadataVersion
    {

      [global::ProtoBuf.ProtoEnum(Name = @"v000")]
      v000 = 0,

      [global::ProtoBuf.ProtoEnum(Name = @"v100")]
      V100 = 100,

      [global::ProtoBuf.ProtoEnum(Name = @"v200")]
      V200 = 200,

      [global::ProtoBuf.ProtoEnum(Name = @"v300")]
      V300 = 300,

      [global::ProtoBuf.ProtoEnum(Name = @"v400")]
      V400 = 400,

      [global::ProtoBuf.ProtoEnum(Name = @"v500")]
      V500 = 500,

      [global::ProtoBuf.ProtoEnum(Name = @"v600")]
      V600 = 600,

      [global::ProtoBuf.ProtoEnum(Name = @"v700")]
      V700 = 700,

      [global::ProtoBuf.ProtoEnum(Name = @"v800")]
      V800 = 800,

      [global::ProtoBuf.ProtoEnum(Name = @"v900")]
      V900 = 900,

      /// <summary>
      /// The values skip from 900 to 6400. A stored value with no member still reads into the enum
      /// as its raw number.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"v6400")]
      V6400 = 6400,

      [global::ProtoBuf.ProtoEnum(Name = @"v6600")]
      V6600 = 6600,

      [global::ProtoBuf.ProtoEnum(Name = @"v6800")]
      V6800 = 6800,

      [global::ProtoBuf.ProtoEnum(Name = @"v6900")]
      V6900 = 6900,

      [global::ProtoBuf.ProtoEnum(Name = @"v7000")]
      V7000 = 7000,

      [global::ProtoBuf.ProtoEnum(Name = @"v7100")]
      V7100 = 7100,

      [global::ProtoBuf.ProtoEnum(Name = @"v7200")]
      V7200 = 7200,

      [global::ProtoBuf.ProtoEnum(Name = @"v7300")]
      V7300 = 7300,

      [global::ProtoBuf.ProtoEnum(Name = @"v7400")]
      V7400 = 7400,

      [global::ProtoBuf.ProtoEnum(Name = @"v7500")]
      V7500 = 7500,

      [global::ProtoBuf.ProtoEnum(Name = @"v7800")]
      V7800 = 7800,

      [global::ProtoBuf.ProtoEnum(Name = @"v8000")]
      v8000 = 8000,

      [global::ProtoBuf.ProtoEnum(Name = @"v8900")]
      v8900 = 8900,

      [global::ProtoBuf.ProtoEnum(Name = @"v9000")]
      v9000 = 9000,

      [global::ProtoBuf.ProtoEnum(Name = @"v9600")]
      v9600 = 9600,

      [global::ProtoBuf.ProtoEnum(Name = @"v9700")]
      v9700 = 9700,

      [global::ProtoBuf.ProtoEnum(Name = @"v9900")]
      v9900 = 9900,

      [global::ProtoBuf.ProtoEnum(Name = @"v10000")]
      v10000 = 10000,

      [global::ProtoBuf.ProtoEnum(Name = @"v10100")]
      v10100 = 10100,

      [global::ProtoBuf.ProtoEnum(Name = @"v10300")]
      v10300 = 10300,

      [global::ProtoBuf.ProtoEnum(Name = @"v10500")]
      v10500 = 10500,

      [global::ProtoBuf.ProtoEnum(Name = @"v10600")]
      v10600 = 10600,

      [global::ProtoBuf.ProtoEnum(Name = @"v10700")]
      v10700 = 10700,

      [global::ProtoBuf.ProtoEnum(Name = @"v10800")]
      v10800 = 10800,
      /// <summary>
      /// Alias of v10800. Raising the current version means adding a new member and pointing this
      /// alias at it; the two share one numeric value, so reflection-based name lookup may return
      /// either name.
      /// </summary>
      currentVersion = 10800
    }

  }
}
