/*
 * Describes one placed object as a protobuf-net message: ids, placement (a nested LotCoord plus
 * level, slot and container links), appearance state, flags and an optional nested ObjectList for
 * its own inventory. Scalar fields share one pattern: a nullable backing field, a getter that
 * substitutes a value when it is null, a setter that acts only on a real change, a ShouldSerialize
 * method the serializer consults to skip unset fields, and a Reset method that returns the field
 * to unset. Message-typed fields have no such pair and are stored as plain references.
 */
using System;
using System.Collections.Generic;
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class ObjectData : ViewModelBase, IExtensible
  {
    /// <summary>
    /// Keeps fields from incoming data that match no member here, so they survive a load followed
    /// by a save.
    /// </summary>
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// FixedSize writes this ulong as an 8-byte fixed64 whatever its size; owner_id, parent_id,
    /// container_id, baby_sim_id and texture_id use the same encoding.
    /// </summary>
    private ulong? __pbn__object_id;
    [ProtoMember(1, IsRequired=false, Name=@"object_id", DataFormat=DataFormat.FixedSize)]
    public ulong object_id
    {
      get { return __pbn__object_id.GetValueOrDefault(); }
      // The check goes through the getter, so writing 0 to an unset field changes nothing and the
      // field stays unserialized. Every scalar setter below works this way, each against its own
      // unset value.
      set { if (object_id != value) { __pbn__object_id = value; IsChanged = true; OnPropertyChanged(nameof(object_id)); } }
    }
    /// <summary>
    /// protobuf-net finds this method by its ShouldSerialize name prefix; returning false keeps the
    /// field off the wire.
    /// </summary>
    public bool ShouldSerializeobject_id() { return __pbn__object_id != null; }
    /// <summary>
    /// Unlike the setter, this neither sets IsChanged nor raises a property notification.
    /// </summary>
    public void Resetobject_id() { __pbn__object_id = null; }

    private ulong? __pbn__owner_id;
    [ProtoMember(2, IsRequired=false, Name=@"owner_id", DataFormat=DataFormat.FixedSize)]
    public ulong owner_id
    {
      get { return __pbn__owner_id.GetValueOrDefault(); }
      set { if (owner_id != value) { __pbn__owner_id = value; IsChanged = true; OnPropertyChanged(nameof(owner_id)); } }
    }
    public bool ShouldSerializeowner_id() { return __pbn__owner_id != null; }
    public void Resetowner_id() { __pbn__owner_id = null; }

    private ulong? __pbn__parent_id;
    [ProtoMember(3, IsRequired=false, Name=@"parent_id", DataFormat=DataFormat.FixedSize)]
    public ulong parent_id
    {
      get { return __pbn__parent_id.GetValueOrDefault(); }
      set { if (parent_id != value) { __pbn__parent_id = value; IsChanged = true; OnPropertyChanged(nameof(parent_id)); } }
    }
    public bool ShouldSerializeparent_id() { return __pbn__parent_id != null; }
    public void Resetparent_id() { __pbn__parent_id = null; }

    private uint? __pbn__slot_id;
    /// <summary>
    /// TwosComplement means varint encoding, so a small value such as slot_id 3 takes one byte
    /// after the tag.
    /// </summary>
    [ProtoMember(4, IsRequired=false, Name=@"slot_id", DataFormat=DataFormat.TwosComplement)]
    public uint slot_id
    {
      get { return __pbn__slot_id.GetValueOrDefault(); }
      set { if (slot_id != value) { __pbn__slot_id = value; IsChanged = true; OnPropertyChanged(nameof(slot_id)); } }
    }
    public bool ShouldSerializeslot_id() { return __pbn__slot_id != null; }
    public void Resetslot_id() { __pbn__slot_id = null; }

    /// <summary>
    /// Nested LotCoord message. Null means no position, and the serializer writes nothing for a
    /// null reference.
    /// </summary>
    private LotCoord __pbn__position;
    [ProtoMember(5, IsRequired=false, Name=@"position", DataFormat=DataFormat.Default)]
    public LotCoord position
    {
      get { return __pbn__position; }
      // Edits made through the setters of the current LotCoord mark that LotCoord changed, not
      // this object. Only assigning an instance that Equals rejects comes through here.
      set { if (!Equals(__pbn__position, value)) { __pbn__position = value; IsChanged = true; OnPropertyChanged(nameof(position)); } }
    }

    private uint? __pbn__loc_type;
    [ProtoMember(6, IsRequired=false, Name=@"loc_type", DataFormat=DataFormat.TwosComplement)]
    public uint loc_type
    {
      get { return __pbn__loc_type.GetValueOrDefault(); }
      set { if (loc_type != value) { __pbn__loc_type = value; IsChanged = true; OnPropertyChanged(nameof(loc_type)); } }
    }
    public bool ShouldSerializeloc_type() { return __pbn__loc_type != null; }
    public void Resetloc_type() { __pbn__loc_type = null; }

    private ulong? __pbn__container_id;
    [ProtoMember(7, IsRequired=false, Name=@"container_id", DataFormat=DataFormat.FixedSize)]
    public ulong container_id
    {
      get { return __pbn__container_id.GetValueOrDefault(); }
      set { if (container_id != value) { __pbn__container_id = value; IsChanged = true; OnPropertyChanged(nameof(container_id)); } }
    }
    public bool ShouldSerializecontainer_id() { return __pbn__container_id != null; }
    public void Resetcontainer_id() { __pbn__container_id = null; }

    private uint? __pbn__type;
    [ProtoMember(8, IsRequired=false, Name=@"type", DataFormat=DataFormat.TwosComplement)]
    public uint type
    {
      get { return __pbn__type.GetValueOrDefault(); }
      set { if (type != value) { __pbn__type = value; IsChanged = true; OnPropertyChanged(nameof(type)); } }
    }
    public bool ShouldSerializetype() { return __pbn__type != null; }
    public void Resettype() { __pbn__type = null; }

    private int? __pbn__level;
    /// <summary>
    /// As a varint, a negative level such as -1 is sign-extended to 64 bits and takes ten bytes;
    /// zero and positive levels stay short. inventory_plex_id is encoded the same way.
    /// </summary>
    [ProtoMember(9, IsRequired=false, Name=@"level", DataFormat=DataFormat.TwosComplement)]
    public int level
    {
      get { return __pbn__level.GetValueOrDefault(); }
      set { if (level != value) { __pbn__level = value; IsChanged = true; OnPropertyChanged(nameof(level)); } }
    }
    public bool ShouldSerializelevel() { return __pbn__level != null; }
    public void Resetlevel() { __pbn__level = null; }

    /// <summary>
    /// FixedSize writes scale as a 32-bit float. An unset scale reads as 0, so only
    /// ShouldSerializescale shows whether 0 was stored or never set.
    /// </summary>
    private float? __pbn__scale;
    [ProtoMember(10, IsRequired=false, Name=@"scale", DataFormat=DataFormat.FixedSize)]
    public float scale
    {
      get { return __pbn__scale.GetValueOrDefault(); }
      set { if (scale != value) { __pbn__scale = value; IsChanged = true; OnPropertyChanged(nameof(scale)); } }
    }
    public bool ShouldSerializescale() { return __pbn__scale != null; }
    public void Resetscale() { __pbn__scale = null; }

    private uint? __pbn__state_index;
    [ProtoMember(11, IsRequired=false, Name=@"state_index", DataFormat=DataFormat.TwosComplement)]
    public uint state_index
    {
      get { return __pbn__state_index.GetValueOrDefault(); }
      set { if (state_index != value) { __pbn__state_index = value; IsChanged = true; OnPropertyChanged(nameof(state_index)); } }
    }
    public bool ShouldSerializestate_index() { return __pbn__state_index != null; }
    public void Resetstate_index() { __pbn__state_index = null; }

    /// <summary>
    /// Raw bytes kept as given. ShouldSerializeattributes treats any non-null array, including an
    /// empty one, as set.
    /// </summary>
    private byte[] __pbn__attributes;
    [ProtoMember(12, IsRequired=false, Name=@"attributes", DataFormat=DataFormat.Default)]
    public byte[] attributes
    {
      get { return __pbn__attributes; }
      // Arrays do not override Equals, so this is a reference check. Assigning a new array with
      // the same bytes still counts as a change, while editing bytes inside the current array
      // skips the setter.
      set { if (!Equals(__pbn__attributes, value)) { __pbn__attributes = value; IsChanged = true; OnPropertyChanged(nameof(attributes)); } }
    }
    public bool ShouldSerializeattributes() { return __pbn__attributes != null; }
    public void Resetattributes() { __pbn__attributes = null; }

    private uint? __pbn__cost;
    [ProtoMember(13, IsRequired=false, Name=@"cost", DataFormat=DataFormat.TwosComplement)]
    public uint cost
    {
      get { return __pbn__cost.GetValueOrDefault(); }
      set { if (cost != value) { __pbn__cost = value; IsChanged = true; OnPropertyChanged(nameof(cost)); } }
    }
    public bool ShouldSerializecost() { return __pbn__cost != null; }
    public void Resetcost() { __pbn__cost = null; }

    private ulong? __pbn__baby_sim_id;
    [ProtoMember(14, IsRequired=false, Name=@"baby_sim_id", DataFormat=DataFormat.FixedSize)]
    public ulong baby_sim_id
    {
      get { return __pbn__baby_sim_id.GetValueOrDefault(); }
      set { if (baby_sim_id != value) { __pbn__baby_sim_id = value; IsChanged = true; OnPropertyChanged(nameof(baby_sim_id)); } }
    }
    public bool ShouldSerializebaby_sim_id() { return __pbn__baby_sim_id != null; }
    public void Resetbaby_sim_id() { __pbn__baby_sim_id = null; }

    /// <summary>
    /// Like position, a nested message kept by reference, with null as its unset state.
    /// </summary>
    private UiObjectMetadata __pbn__ui_metadata;
    [ProtoMember(15, IsRequired=false, Name=@"ui_metadata", DataFormat=DataFormat.Default)]
    public UiObjectMetadata ui_metadata
    {
      get { return __pbn__ui_metadata; }
      set { if (!Equals(__pbn__ui_metadata, value)) { __pbn__ui_metadata = value; IsChanged = true; OnPropertyChanged(nameof(ui_metadata)); } }
    }

    /// <summary>
    /// When unset, the getter reports false, matching the DefaultValue attribute;
    /// needs_depreciation, created_from_lot_template and is_new behave the same.
    /// </summary>
    private bool? __pbn__has_been_depreciated;
    [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"has_been_depreciated")]
    [global::System.ComponentModel.DefaultValueAttribute(false)]
    public bool has_been_depreciated
    {
      get { return __pbn__has_been_depreciated ?? false; }
      set { if (has_been_depreciated != value) { __pbn__has_been_depreciated = value; IsChanged = true; OnPropertyChanged(nameof(has_been_depreciated)); } }
    }
    public bool ShouldSerializehas_been_depreciated() { return __pbn__has_been_depreciated != null; }
    public void Resethas_been_depreciated() { __pbn__has_been_depreciated = null; }

    private bool? __pbn__needs_depreciation;
    [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"needs_depreciation")]
    [global::System.ComponentModel.DefaultValueAttribute(false)]
    public bool needs_depreciation
    {
      get { return __pbn__needs_depreciation ?? false; }
      set { if (needs_depreciation != value) { __pbn__needs_depreciation = value; IsChanged = true; OnPropertyChanged(nameof(needs_depreciation)); } }
    }
    public bool ShouldSerializeneeds_depreciation() { return __pbn__needs_depreciation != null; }
    public void Resetneeds_depreciation() { __pbn__needs_depreciation = null; }

    private bool? __pbn__created_from_lot_template;
    [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"created_from_lot_template")]
    [global::System.ComponentModel.DefaultValueAttribute(false)]
    public bool created_from_lot_template
    {
      get { return __pbn__created_from_lot_template ?? false; }
      set { if (created_from_lot_template != value) { __pbn__created_from_lot_template = value; IsChanged = true; OnPropertyChanged(nameof(created_from_lot_template)); } }
    }
    public bool ShouldSerializecreated_from_lot_template() { return __pbn__created_from_lot_template != null; }
    public void Resetcreated_from_lot_template() { __pbn__created_from_lot_template = null; }

    private bool? __pbn__is_new;
    [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name=@"is_new")]
    [global::System.ComponentModel.DefaultValueAttribute(false)]
    public bool is_new
    {
      get { return __pbn__is_new ?? false; }
      set { if (is_new != value) { __pbn__is_new = value; IsChanged = true; OnPropertyChanged(nameof(is_new)); } }
    }
    public bool ShouldSerializeis_new() { return __pbn__is_new != null; }
    public void Resetis_new() { __pbn__is_new = null; }

    private ulong? __pbn__texture_id;
    [ProtoMember(20, IsRequired=false, Name=@"texture_id", DataFormat=DataFormat.FixedSize)]
    public ulong texture_id
    {
      get { return __pbn__texture_id.GetValueOrDefault(); }
      set { if (texture_id != value) { __pbn__texture_id = value; IsChanged = true; OnPropertyChanged(nameof(texture_id)); } }
    }
    public bool ShouldSerializetexture_id() { return __pbn__texture_id != null; }
    public void Resettexture_id() { __pbn__texture_id = null; }

    private uint? __pbn__material_variant;
    [ProtoMember(21, IsRequired=false, Name=@"material_variant", DataFormat=DataFormat.TwosComplement)]
    public uint material_variant
    {
      get { return __pbn__material_variant.GetValueOrDefault(); }
      set { if (material_variant != value) { __pbn__material_variant = value; IsChanged = true; OnPropertyChanged(nameof(material_variant)); } }
    }
    public bool ShouldSerializematerial_variant() { return __pbn__material_variant != null; }
    public void Resetmaterial_variant() { __pbn__material_variant = null; }

    private uint? __pbn__stack_sort_order;
    [ProtoMember(22, IsRequired=false, Name=@"stack_sort_order", DataFormat=DataFormat.TwosComplement)]
    public uint stack_sort_order
    {
      get { return __pbn__stack_sort_order.GetValueOrDefault(); }
      set { if (stack_sort_order != value) { __pbn__stack_sort_order = value; IsChanged = true; OnPropertyChanged(nameof(stack_sort_order)); } }
    }
    public bool ShouldSerializestack_sort_order() { return __pbn__stack_sort_order != null; }
    public void Resetstack_sort_order() { __pbn__stack_sort_order = null; }

    /// <summary>
    /// A nested message with no ShouldSerialize pair; null is both its unset state and what the
    /// getter returns.
    /// </summary>
    private Vector3 __pbn__light_color;
    [ProtoMember(23, IsRequired=false, Name=@"light_color", DataFormat=DataFormat.Default)]
    public Vector3 light_color
    {
      get { return __pbn__light_color; }
      set { if (!Equals(__pbn__light_color, value)) { __pbn__light_color = value; IsChanged = true; OnPropertyChanged(nameof(light_color)); } }
    }

    private uint? __pbn__material_state;
    [ProtoMember(24, IsRequired=false, Name=@"material_state", DataFormat=DataFormat.TwosComplement)]
    public uint material_state
    {
      get { return __pbn__material_state.GetValueOrDefault(); }
      set { if (material_state != value) { __pbn__material_state = value; IsChanged = true; OnPropertyChanged(nameof(material_state)); } }
    }
    public bool ShouldSerializematerial_state() { return __pbn__material_state != null; }
    public void Resetmaterial_state() { __pbn__material_state = null; }

    private uint? __pbn__geometry_state;
    [ProtoMember(25, IsRequired=false, Name=@"geometry_state", DataFormat=DataFormat.TwosComplement)]
    public uint geometry_state
    {
      get { return __pbn__geometry_state.GetValueOrDefault(); }
      set { if (geometry_state != value) { __pbn__geometry_state = value; IsChanged = true; OnPropertyChanged(nameof(geometry_state)); } }
    }
    public bool ShouldSerializegeometry_state() { return __pbn__geometry_state != null; }
    public void Resetgeometry_state() { __pbn__geometry_state = null; }

    private uint? __pbn__object_parent_type;
    [ProtoMember(26, IsRequired=false, Name=@"object_parent_type", DataFormat=DataFormat.TwosComplement)]
    public uint object_parent_type
    {
      get { return __pbn__object_parent_type.GetValueOrDefault(); }
      set { if (object_parent_type != value) { __pbn__object_parent_type = value; IsChanged = true; OnPropertyChanged(nameof(object_parent_type)); } }
    }
    public bool ShouldSerializeobject_parent_type() { return __pbn__object_parent_type != null; }
    public void Resetobject_parent_type() { __pbn__object_parent_type = null; }

    /// <summary>
    /// No DataFormat is given, so this ulong uses the default varint encoding rather than the
    /// fixed64 used by the other 64-bit ids here; guid is written the same way.
    /// </summary>
    private ulong? __pbn__encoded_parent_location;
    [ProtoMember(27, IsRequired=false, Name=@"encoded_parent_location")]
    public ulong encoded_parent_location
    {
      get { return __pbn__encoded_parent_location.GetValueOrDefault(); }
      set { if (encoded_parent_location != value) { __pbn__encoded_parent_location = value; IsChanged = true; OnPropertyChanged(nameof(encoded_parent_location)); } }
    }
    public bool ShouldSerializeencoded_parent_location() { return __pbn__encoded_parent_location != null; }
    public void Resetencoded_parent_location() { __pbn__encoded_parent_location = null; }

    private float? __pbn__light_dimmer_value;
    [ProtoMember(28, IsRequired=false, Name=@"light_dimmer_value", DataFormat=DataFormat.FixedSize)]
    public float light_dimmer_value
    {
      get { return __pbn__light_dimmer_value.GetValueOrDefault(); }
      set { if (light_dimmer_value != value) { __pbn__light_dimmer_value = value; IsChanged = true; OnPropertyChanged(nameof(light_dimmer_value)); } }
    }
    public bool ShouldSerializelight_dimmer_value() { return __pbn__light_dimmer_value != null; }
    public void Resetlight_dimmer_value() { __pbn__light_dimmer_value = null; }

    /// <summary>
    /// Kept by reference like the other message fields; the setter's Equals decides whether an
    /// assignment counts as a change.
    /// </summary>
    private ResourceKey __pbn__model_override_resource_key;
    [ProtoMember(29, IsRequired=false, Name=@"model_override_resource_key", DataFormat=DataFormat.Default)]
    public ResourceKey model_override_resource_key
    {
      get { return __pbn__model_override_resource_key; }
      set { if (!Equals(__pbn__model_override_resource_key, value)) { __pbn__model_override_resource_key = value; IsChanged = true; OnPropertyChanged(nameof(model_override_resource_key)); } }
    }

    /// <summary>
    /// ToString looks up a definition by guid, and an unset guid reaches that lookup as 0.
    /// </summary>
    private ulong? __pbn__guid;
    [ProtoMember(30, IsRequired=false, Name=@"guid")]
    public ulong guid
    {
      get { return __pbn__guid.GetValueOrDefault(); }
      set { if (guid != value) { __pbn__guid = value; IsChanged = true; OnPropertyChanged(nameof(guid)); } }
    }
    public bool ShouldSerializeguid() { return __pbn__guid != null; }
    public void Resetguid() { __pbn__guid = null; }

    /// <summary>
    /// Lets an object carry its own list of ObjectData, so inventories can nest to any depth
    /// through ObjectList.
    /// </summary>
    private ObjectList __pbn__unique_inventory;
    [ProtoMember(31, IsRequired=false, Name=@"unique_inventory", DataFormat=DataFormat.Default)]
    public ObjectList unique_inventory
    {
      get { return __pbn__unique_inventory; }
      set { if (!Equals(__pbn__unique_inventory, value)) { __pbn__unique_inventory = value; IsChanged = true; OnPropertyChanged(nameof(unique_inventory)); } }
    }

    /// <summary>
    /// This bool has no DefaultValue attribute, but its getter still reports false when unset.
    /// </summary>
    private bool? __pbn__needs_post_bb_fixup;
    [global::ProtoBuf.ProtoMemberAttribute(32, IsRequired = false, Name=@"needs_post_bb_fixup")]
    public bool needs_post_bb_fixup
    {
      get { return __pbn__needs_post_bb_fixup ?? false; }
      set { if (needs_post_bb_fixup != value) { __pbn__needs_post_bb_fixup = value; IsChanged = true; OnPropertyChanged(nameof(needs_post_bb_fixup)); } }
    }
    public bool ShouldSerializeneeds_post_bb_fixup() { return __pbn__needs_post_bb_fixup != null; }
    public void Resetneeds_post_bb_fixup() { __pbn__needs_post_bb_fixup = null; }

    private uint? __pbn__buildbuy_use_flags;
    [ProtoMember(33, IsRequired=false, Name=@"buildbuy_use_flags", DataFormat=DataFormat.TwosComplement)]
    public uint buildbuy_use_flags
    {
      get { return __pbn__buildbuy_use_flags.GetValueOrDefault(); }
      set { if (buildbuy_use_flags != value) { __pbn__buildbuy_use_flags = value; IsChanged = true; OnPropertyChanged(nameof(buildbuy_use_flags)); } }
    }
    public bool ShouldSerializebuildbuy_use_flags() { return __pbn__buildbuy_use_flags != null; }
    public void Resetbuildbuy_use_flags() { __pbn__buildbuy_use_flags = null; }

    /// <summary>
    /// Getter-only and created with the object, so it is never null, and protobuf-net fills the
    /// existing list while reading. Adding or removing colours does not set IsChanged or raise a
    /// notification, because no setter runs.
    /// </summary>
    private List<Vector3> __pbn__multicolor = new List<Vector3>();
    [ProtoMember(35, IsRequired=false, Name=@"multicolor", DataFormat=DataFormat.Default)]
    public List<Vector3> multicolor
    {
      get { return __pbn__multicolor; }
    }

    /// <summary>
    /// Declared after tag 35, but the wire identifies fields only by tag number, so declaration
    /// order has no effect.
    /// </summary>
    private uint? __pbn__texture_effect;
    [global::ProtoBuf.ProtoMemberAttribute(34, IsRequired = false, Name=@"texture_effect")]
    [global::System.ComponentModel.DefaultValueAttribute(uint.MaxValue)]
    public uint texture_effect
    {
      // Unset reads as uint.MaxValue rather than 0. A fresh object reports 4294967295; assigning
      // uint.MaxValue then leaves the field null and unserialized, while assigning 0 stores 0 and
      // marks the object changed.
      get { return __pbn__texture_effect ?? uint.MaxValue; }
      set { if (texture_effect != value) { __pbn__texture_effect = value; IsChanged = true; OnPropertyChanged(nameof(texture_effect)); } }
    }
    public bool ShouldSerializetexture_effect() { return __pbn__texture_effect != null; }
    public void Resettexture_effect() { __pbn__texture_effect = null; }

    private int? __pbn__inventory_plex_id;
    [ProtoMember(36, IsRequired=false, Name=@"inventory_plex_id", DataFormat=DataFormat.TwosComplement)]
    public int inventory_plex_id
    {
      get { return __pbn__inventory_plex_id.GetValueOrDefault(); }
      set { if (inventory_plex_id != value) { __pbn__inventory_plex_id = value; IsChanged = true; OnPropertyChanged(nameof(inventory_plex_id)); } }
    }
    public bool ShouldSerializeinventory_plex_id() { return __pbn__inventory_plex_id != null; }
    public void Resetinventory_plex_id() { __pbn__inventory_plex_id = null; }

    private bool? __pbn__is_new_object;
    /// <summary>
    /// No DataFormat is given; a bool goes on the wire as a varint 0 or 1.
    /// </summary>
    [ProtoMember(37, IsRequired=false, Name=@"is_new_object")]
    public bool is_new_object
    {
      get { return __pbn__is_new_object ?? false; }
      set { if (is_new_object != value) { __pbn__is_new_object = value; IsChanged = true; OnPropertyChanged(nameof(is_new_object)); } }
    }
    public bool ShouldSerializeis_new_object() { return __pbn__is_new_object != null; }
    public void Resetis_new_object() { __pbn__is_new_object = null; }

    /// <summary>
    /// IsPacked is not set, so each element is written under its own tag as a varint. There is no
    /// ShouldSerialize pair, and a null array writes nothing.
    /// </summary>
    private uint[] __pbn__persisted_tags;
    [ProtoMember(38, IsRequired=false, Name=@"persisted_tags", DataFormat=DataFormat.TwosComplement)]
    public uint[] persisted_tags
    {
      get { return __pbn__persisted_tags; }
      // Reference comparison again: replacing the array with an equal copy raises the
      // notification, while changing elements in place does not.
      set { if (!Equals(__pbn__persisted_tags, value)) { __pbn__persisted_tags = value; IsChanged = true; OnPropertyChanged(nameof(persisted_tags)); } }
    }

    /// <summary>
    /// Stored as a nullable enum and written as its underlying integer in varint form.
    /// </summary>
    private IconInfo.CanvasStateType? __pbn__canvas_state_type;
    [ProtoMember(39, IsRequired=false, Name=@"canvas_state_type", DataFormat=DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(IconInfo.CanvasStateType.PAINTING_CROSSSTITCH)]
    public IconInfo.CanvasStateType canvas_state_type
    {
      // GetValueOrDefault yields the enum value 0 when the field is unset, and the setter compares
      // against that.
      get { return __pbn__canvas_state_type.GetValueOrDefault(); }
      set { if (canvas_state_type != value) { __pbn__canvas_state_type = value; IsChanged = true; OnPropertyChanged(nameof(canvas_state_type)); } }
    }
    public bool ShouldSerializecanvas_state_type() { return __pbn__canvas_state_type != null; }
    public void Resetcanvas_state_type() { __pbn__canvas_state_type = null; }

    /// <summary>
    /// Builds a label from the definition found by guid. When the lookup yields null, the
    /// null-conditional leaves the name empty, giving just "Object: ". The lookup runs again on
    /// every call.
    /// </summary>
    public override string ToString()
    {
      return $"Object: {BRADATO.Query.Find<ObjectDefinitionResource>(guid)?.Name}";
    }
  }
}
