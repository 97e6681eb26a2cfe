/*
 * Carries a purchase picker's full state as a protobuf-net message that doubles as a view model:
 * rows, categories, object and inventory object ids, display flags, selection limits, subtotal
 * text and cost, and a delivery method value. Optional scalars sit in nullable backing fields;
 * their getters fall back to the type default, and their ShouldSerialize methods let protobuf-net
 * omit them when unset. Reset methods return a field to unset without setting IsChanged or raising
 * OnPropertyChanged.
 */
namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class PurchasePickerData : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Keeps any field number this class does not declare, so decoding and then re-encoding carries
    /// those fields through.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// FixedSize encodes the id as eight fixed bytes instead of a varint, so a set id takes 9 bytes
    /// with its one-byte tag, whatever its value. Assigning 0 to an unset id is a no-op, and the id
    /// stays unsent.
    /// </summary>
    private ulong? __pbn__object_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"object_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong object_id
    {
      get { return __pbn__object_id ?? default(ulong); }
      set { if (this.object_id == value) return; __pbn__object_id = value; this.IsChanged = true; OnPropertyChanged("object_id"); }
    }
    public bool ShouldSerializeobject_id() => __pbn__object_id != null;
    public void Resetobject_id() => __pbn__object_id = null;

    /// <summary>
    /// Declared after object_id but numbered 1; the tag, not declaration order, identifies the
    /// field on the wire. Like categories, it is get-only and filled in place, and edits to it set
    /// no IsChanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"row_data")]
    public global::System.Collections.Generic.List<PurchasePickerRowData> row_data { get; } = new global::System.Collections.Generic.List<PurchasePickerRowData>();

    /// <summary>
    /// With no explicit Name, protobuf-net takes the member name. Unset reads as false, and setting
    /// false on an unset flag leaves it null and unsent. Setting true and then false stores an
    /// explicit false, which is sent.
    /// </summary>
    private bool? __pbn__show_description;
    [global::ProtoBuf.ProtoMember(3)]
    public bool show_description
    {
      get { return __pbn__show_description ?? default(bool); }
      set { if (this.show_description == value) return; __pbn__show_description = value; this.IsChanged = true; OnPropertyChanged("show_description"); }
    }
    public bool ShouldSerializeshow_description() => __pbn__show_description != null;
    public void Resetshow_description() => __pbn__show_description = null;

    [global::ProtoBuf.ProtoMember(5, Name=@"categories")]
    public global::System.Collections.Generic.List<PurchasePickerCategory> categories { get; } = new global::System.Collections.Generic.List<PurchasePickerCategory>();

    private ulong? __pbn__inventory_object_id;
    /// <summary>
    /// Also encoded as eight fixed bytes; Resetinventory_object_id returns it to unset so it is
    /// left out, without notifying bound views.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"inventory_object_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong inventory_object_id
    {
      get { return __pbn__inventory_object_id ?? default(ulong); }
      set { if (this.inventory_object_id == value) return; __pbn__inventory_object_id = value; this.IsChanged = true; OnPropertyChanged("inventory_object_id"); }
    }
    public bool ShouldSerializeinventory_object_id() => __pbn__inventory_object_id != null;
    public void Resetinventory_object_id() => __pbn__inventory_object_id = null;

    private bool? __pbn__show_cost;
    [global::ProtoBuf.ProtoMember(7)]
    public bool show_cost
    {
      get { return __pbn__show_cost ?? default(bool); }
      set { if (this.show_cost == value) return; __pbn__show_cost = value; this.IsChanged = true; OnPropertyChanged("show_cost"); }
    }
    public bool ShouldSerializeshow_cost() => __pbn__show_cost != null;
    public void Resetshow_cost() => __pbn__show_cost = null;

    /// <summary>
    /// Sent as a varint, so a limit of 5 takes one byte after its tag. Unset and 0 read the same
    /// through the getter, and only ShouldSerializemax_selectable_in_row tells them apart.
    /// </summary>
    private uint? __pbn__max_selectable_in_row;
    [global::ProtoBuf.ProtoMember(8)]
    public uint max_selectable_in_row
    {
      get { return __pbn__max_selectable_in_row ?? default(uint); }
      set { if (this.max_selectable_in_row == value) return; __pbn__max_selectable_in_row = value; this.IsChanged = true; OnPropertyChanged("max_selectable_in_row"); }
    }
    public bool ShouldSerializemax_selectable_in_row() => __pbn__max_selectable_in_row != null;
    public void Resetmax_selectable_in_row() => __pbn__max_selectable_in_row = null;

    private bool? __pbn__show_description_tooltip;
    [global::ProtoBuf.ProtoMember(9)]
    public bool show_description_tooltip
    {
      get { return __pbn__show_description_tooltip ?? default(bool); }
      set { if (this.show_description_tooltip == value) return; __pbn__show_description_tooltip = value; this.IsChanged = true; OnPropertyChanged("show_description_tooltip"); }
    }
    public bool ShouldSerializeshow_description_tooltip() => __pbn__show_description_tooltip != null;
    public void Resetshow_description_tooltip() => __pbn__show_description_tooltip = null;

    private bool? __pbn__use_dialog_pick_response;
    [global::ProtoBuf.ProtoMember(10)]
    public bool use_dialog_pick_response
    {
      get { return __pbn__use_dialog_pick_response ?? default(bool); }
      set { if (this.use_dialog_pick_response == value) return; __pbn__use_dialog_pick_response = value; this.IsChanged = true; OnPropertyChanged("use_dialog_pick_response"); }
    }
    public bool ShouldSerializeuse_dialog_pick_response() => __pbn__use_dialog_pick_response != null;
    public void Resetuse_dialog_pick_response() => __pbn__use_dialog_pick_response = null;

    /// <summary>
    /// With no explicit Name, the schema uses the member name right_custom_text. Being
    /// reference-typed, it has no Reset or ShouldSerialize method and is simply null when absent.
    /// </summary>
    private LocalizedString rightCustomText;
    [global::ProtoBuf.ProtoMember(11)]
    public LocalizedString right_custom_text
    {
      get
      {
        return this.rightCustomText;
      }

      set
      {
        if (Equals(this.rightCustomText, value)) return;
        this.rightCustomText = value;
        this.IsChanged = true;
        this.OnPropertyChanged("right_custom_text");
      }
    }

    private LocalizedString subTotalText;

    [global::ProtoBuf.ProtoMember(12, Name=@"sub_total_text")]
    public LocalizedString sub_total_text
    {
      get
      {
        return this.subTotalText;
      }

      set
      {
        if (Equals(this.subTotalText, value)) return;
        this.subTotalText = value;
        this.IsChanged = true;
        this.OnPropertyChanged("sub_total_text");
      }
    }

    /// <summary>
    /// A cost of 0 assigned to an unset field is dropped by the setter's early return and not sent.
    /// Once, say, 150 has been set, assigning 0 stores an explicit 0, which is sent.
    /// </summary>
    private uint? __pbn__sub_total_cost;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"sub_total_cost")]
    public uint sub_total_cost
    {
      get { return __pbn__sub_total_cost ?? default(uint); }
      set { if (this.sub_total_cost == value) return; __pbn__sub_total_cost = value; this.IsChanged = true; OnPropertyChanged("sub_total_cost"); }
    }
    public bool ShouldSerializesub_total_cost() => __pbn__sub_total_cost != null;
    public void Resetsub_total_cost() => __pbn__sub_total_cost = null;

    private uint? __pbn__delivery_method;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"delivery_method")]
    public uint delivery_method
    {
      get { return __pbn__delivery_method ?? default(uint); }
      set { if (this.delivery_method == value) return; __pbn__delivery_method = value; this.IsChanged = true; OnPropertyChanged("delivery_method"); }
    }
    public bool ShouldSerializedelivery_method() => __pbn__delivery_method != null;
    public void Resetdelivery_method() => __pbn__delivery_method = null;

    /// <summary>
    /// As with max_selectable_in_row, unset and 0 look alike to readers;
    /// ShouldSerializemax_selectable_rows shows whether a value was actually supplied.
    /// </summary>
    private uint? __pbn__max_selectable_rows;
    [global::ProtoBuf.ProtoMember(15)]
    public uint max_selectable_rows
    {
      get { return __pbn__max_selectable_rows ?? default(uint); }
      set { if (this.max_selectable_rows == value) return; __pbn__max_selectable_rows = value; this.IsChanged = true; OnPropertyChanged("max_selectable_rows"); }
    }
    public bool ShouldSerializemax_selectable_rows() => __pbn__max_selectable_rows != null;
    public void Resetmax_selectable_rows() => __pbn__max_selectable_rows = null;

  }
}
