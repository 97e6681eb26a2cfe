/*
 * Protobuf contracts for inventory messages, each class also serving as a view model and
 * implementing IExtensible. SimInventoryItemUpdate carries an update type, sim and object ids, and
 * two optional payloads: an InventoryItemData (a definition id plus DynamicInventoryItemData) or a
 * bare DynamicInventoryItemData. DynamicInventoryItemData nests a list of InventoryItemSortData
 * and an optional IconInfo. InventoryUpdate is a separate message with a sim id and a size.
 * Optional scalars and strings use nullable backing fields paired with ShouldSerialize and Reset
 * methods. Every setter that sees a change sets IsChanged and calls OnPropertyChanged with the
 * property's name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace EA.Draneto.Network
{

	/// <summary>
	/// Only icon is marked required here. Tag numbers, not declaration order, fix the wire layout:
	/// multicolor is tag 13 yet sits between tags 9 and 10.
	/// </summary>
	[ProtoContract()]
	public class IconInfo : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
	  /// <summary>
	  /// Lazily created by Extensible.GetExtensionObject, this holds fields read from the wire that
	  /// match no member, so unknown fields survive a read followed by a write.
	  /// </summary>
	  private IExtension __pbn__extensionData;
	  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  {
	    return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	  }

	  private LocalizedString __pbn__name;
	  [ProtoMember(1)]
	  public LocalizedString name
	  {
	    get => __pbn__name;
	    set
	    {
	      // object.Equals uses reference equality unless LocalizedString overrides Equals, so a
	      // different instance may count as a change. Null assigned over null returns early.
	      if (object.Equals(name, value)) return;
	      __pbn__name = value;
	      IsChanged = true;
	      OnPropertyChanged("name");
	    }
	  }

	  private ResourceKey __pbn__icon;
	  /// <summary>
	  /// Required on the wire, and unlike the optional scalars it has no ShouldSerialize or Reset
	  /// pair.
	  /// </summary>
	  [ProtoMember(2, IsRequired = true)]
	  public ResourceKey icon
	  {
	    get => __pbn__icon;
	    set
	    {
	      if (object.Equals(icon, value)) return;
	      __pbn__icon = value;
	      IsChanged = true;
	      OnPropertyChanged("icon");
	    }
	  }

	  private LocalizedString __pbn__desc;
	  [ProtoMember(3)]
	  public LocalizedString desc
	  {
	    get => __pbn__desc;
	    set
	    {
	      if (object.Equals(desc, value)) return;
	      __pbn__desc = value;
	      IsChanged = true;
	      OnPropertyChanged("desc");
	    }
	  }

	  private ManagerObjectId __pbn__icon_object;
	  [ProtoMember(4)]
	  public ManagerObjectId icon_object
	  {
	    get => __pbn__icon_object;
	    set
	    {
	      if (object.Equals(icon_object, value)) return;
	      __pbn__icon_object = value;
	      IsChanged = true;
	      OnPropertyChanged("icon_object");
	    }
	  }

	  private DefinitionGeoPair __pbn__icon_object_def;
	  [ProtoMember(5)]
	  public DefinitionGeoPair icon_object_def
	  {
	    get => __pbn__icon_object_def;
	    set
	    {
	      if (object.Equals(icon_object_def, value)) return;
	      __pbn__icon_object_def = value;
	      IsChanged = true;
	      OnPropertyChanged("icon_object_def");
	    }
	  }

	  private ulong? __pbn__texture_id;
	  /// <summary>
	  /// FixedSize writes the ulong as eight bytes instead of a varint, so both ends must use the
	  /// same format; changing it alters the encoding.
	  /// </summary>
	  [ProtoMember(6, DataFormat = DataFormat.FixedSize)]
	  public ulong texture_id
	  {
	    get => __pbn__texture_id.GetValueOrDefault();
	    set
	    {
	      if (texture_id == value) return;
	      __pbn__texture_id = value;
	      IsChanged = true;
	      OnPropertyChanged("texture_id");
	    }
	  }
	  /// <summary>
	  /// Through the setter, only a nonzero assignment makes this true, because assigning 0 to an
	  /// unset field returns before storing. For example, after storing 5, assigning 0 does store
	  /// 0, and this stays true.
	  /// </summary>
	  public bool ShouldSerializetexture_id()
	  {
	    return __pbn__texture_id != null;
	  }
	  public void Resettexture_id()
	  {
	    __pbn__texture_id = null;
	  }

	  private ulong? __pbn__object_instance_id;
	  [ProtoMember(7, DataFormat = DataFormat.FixedSize)]
	  public ulong object_instance_id
	  {
	    get => __pbn__object_instance_id.GetValueOrDefault();
	    set
	    {
	      if (object_instance_id == value) return;
	      __pbn__object_instance_id = value;
	      IsChanged = true;
	      OnPropertyChanged("object_instance_id");
	    }
	  }
	  public bool ShouldSerializeobject_instance_id()
	  {
	    return __pbn__object_instance_id != null;
	  }
	  public void Resetobject_instance_id()
	  {
	    __pbn__object_instance_id = null;
	  }

	  private ulong? __pbn__texture_effect;
	  [ProtoMember(8, DataFormat = DataFormat.FixedSize)]
	  public ulong texture_effect
	  {
	    get => __pbn__texture_effect.GetValueOrDefault();
	    set
	    {
	      if (texture_effect == value) return;
	      __pbn__texture_effect = value;
	      IsChanged = true;
	      OnPropertyChanged("texture_effect");
	    }
	  }
	  public bool ShouldSerializetexture_effect()
	  {
	    return __pbn__texture_effect != null;
	  }
	  public void Resettexture_effect()
	  {
	    __pbn__texture_effect = null;
	  }

	  /// <summary>
	  /// Plain uint without a DataFormat, so it is written as a varint, unlike the FixedSize ulongs
	  /// above.
	  /// </summary>
	  private uint? __pbn__control_id;
	  [ProtoMember(9)]
	  public uint control_id
	  {
	    get => __pbn__control_id.GetValueOrDefault();
	    set
	    {
	      if (control_id == value) return;
	      __pbn__control_id = value;
	      IsChanged = true;
	      OnPropertyChanged("control_id");
	    }
	  }
	  public bool ShouldSerializecontrol_id()
	  {
	    return __pbn__control_id != null;
	  }
	  public void Resetcontrol_id()
	  {
	    __pbn__control_id = null;
	  }

	  /// <summary>
	  /// Get-only list: items are added or removed on the list itself, which runs no setter, so its
	  /// contents never trigger IsChanged or OnPropertyChanged.
	  /// </summary>
	  [ProtoMember(13)]
	  public List<Vector3> multicolor { get; } = new List<Vector3>();
	  private LocalizedString __pbn__tooltip;
	  /// <summary>
	  /// This may be null
	  /// </summary>
	  [ProtoMember(10)]
	  public LocalizedString tooltip
	  {
	    get => __pbn__tooltip;
	    set
	    {
	      if (object.Equals(tooltip, value)) return;
	      __pbn__tooltip = value;
	      IsChanged = true;
	      OnPropertyChanged("tooltip");
	    }
	  }

	  private IconInfo.CanvasStateType? __pbn__canvas_state_type;
	  /// <summary>
	  /// An unset value reads as PAINTING_CROSSSTITCH through GetValueOrDefault, matching the
	  /// DefaultValue attribute. Because the setter compares through the getter, assigning
	  /// PAINTING_CROSSSTITCH to an unset field leaves it unset.
	  /// </summary>
	  [ProtoMember(11), DefaultValue(IconInfo.CanvasStateType.PAINTING_CROSSSTITCH)]
	  public IconInfo.CanvasStateType canvas_state_type
	  {
	    get => __pbn__canvas_state_type.GetValueOrDefault();
	    set
	    {
	      if (canvas_state_type == value) return;
	      __pbn__canvas_state_type = value;
	      IsChanged = true;
	      OnPropertyChanged("canvas_state_type");
	    }
	  }
	  public bool ShouldSerializecanvas_state_type()
	  {
	    return __pbn__canvas_state_type != null;
	  }
	  public void Resetcanvas_state_type()
	  {
	    __pbn__canvas_state_type = null;
	  }
	  /// <summary>
	  /// Members hold the wire numbers. Zero is also what an unset canvas_state_type reads as.
	  /// </summary>
	  [ProtoContract()]
	  public enum CanvasStateType
	  {
	    PAINTING_CROSSSTITCH = 0x00000000,
	    PUZZLE = 0x00000001,
	  }

	  private LocalizedString __pbn__location_desc;
	  [ProtoMember(12)]
	  public LocalizedString location_desc
	  {
	    get => __pbn__location_desc;
	    set
	    {
	      if (object.Equals(location_desc, value)) return;
	      __pbn__location_desc = value;
	      IsChanged = true;
	      OnPropertyChanged("location_desc");
	    }
	  }

	  private LocalizedString __pbn__main_objective;
	  [ProtoMember(14)]
	  public LocalizedString main_objective
	  {
	    get => __pbn__main_objective;
	    set
	    {
	      if (object.Equals(main_objective, value)) return;
	      __pbn__main_objective = value;
	      IsChanged = true;
	      OnPropertyChanged("main_objective");
	    }
	  }

	}

	/// <summary>
	/// Both members are required and have non-nullable backing fields, so they hold 0 until set and
	/// carry no ShouldSerialize or Reset methods.
	/// </summary>
	[ProtoContract()]
	public class InventoryUpdate : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
	  private IExtension __pbn__extensionData;
	  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  {
	    return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	  }

	  private ulong __pbn__sim_id;
	  [ProtoMember(1, IsRequired = true)]
	  public ulong sim_id
	  {
	    get => __pbn__sim_id;
	    set
	    {
	      if (sim_id == value) return;
	      __pbn__sim_id = value;
	      IsChanged = true;
	      OnPropertyChanged("sim_id");
	    }
	  }

	  private uint __pbn__size;
	  [ProtoMember(2, IsRequired = true)]
	  public uint size
	  {
	    get => __pbn__size;
	    set
	    {
	      if (size == value) return;
	      __pbn__size = value;
	      IsChanged = true;
	      OnPropertyChanged("size");
	    }
	  }

	}

	/// <summary>
	/// A float value paired with a uint type, both optional; DynamicInventoryItemData keeps a list
	/// of these in sort_data.
	/// </summary>
	[ProtoContract]
	public class InventoryItemSortData : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
	  private IExtension __pbn__extensionData;
	  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  {
	    return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	  }

	  private float? __pbn__value;
	  [ProtoMember(1)]
	  public float value
	  {
	    get => __pbn__value.GetValueOrDefault();
	    set
	    {
	      // this.value is the property and value is the setter argument. NaN compares unequal to
	      // everything, so assigning NaN stores it and raises a change even when it already holds
	      // NaN.
	      if (this.value == value) return;
	      __pbn__value = value;
	      IsChanged = true;
	      OnPropertyChanged("value");
	    }
	  }
	  public bool ShouldSerializevalue()
	  {
	    return __pbn__value != null;
	  }
	  public void Resetvalue()
	  {
	    __pbn__value = null;
	  }

	  private uint? __pbn__type;
	  [ProtoMember(2)]
	  public uint type
	  {
	    get => __pbn__type.GetValueOrDefault();
	    set
	    {
	      if (type == value) return;
	      __pbn__type = value;
	      IsChanged = true;
	      OnPropertyChanged("type");
	    }
	  }
	  public bool ShouldSerializetype()
	  {
	    return __pbn__type != null;
	  }
	  public void Resettype()
	  {
	    __pbn__type = null;
	  }

	}

	/// <summary>
	/// Every member is optional: a nullable scalar, a nullable string, a reference that may be
	/// null, or the get-only sort_data list.
	/// </summary>
	[ProtoContract]
	public class DynamicInventoryItemData : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
	  private IExtension __pbn__extensionData;
	  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  {
	    return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	  }

	  private uint? __pbn__value;
	  [ProtoMember(1)]
	  public uint value
	  {
	    get => __pbn__value.GetValueOrDefault();
	    set
	    {
	      if (this.value == value) return;
	      __pbn__value = value;
	      IsChanged = true;
	      OnPropertyChanged("value");
	    }
	  }
	  public bool ShouldSerializevalue()
	  {
	    return __pbn__value != null;
	  }
	  public void Resetvalue()
	  {
	    __pbn__value = null;
	  }

	  private bool? __pbn__locked;
	  [ProtoMember(2)]
	  public bool locked
	  {
	    get => __pbn__locked.GetValueOrDefault();
	    set
	    {
	      if (locked == value) return;
	      __pbn__locked = value;
	      IsChanged = true;
	      OnPropertyChanged("locked");
	    }
	  }
	  public bool ShouldSerializelocked()
	  {
	    return __pbn__locked != null;
	  }
	  public void Resetlocked()
	  {
	    __pbn__locked = null;
	  }

	  private bool? __pbn__in_use;
	  [ProtoMember(3)]
	  public bool in_use
	  {
	    get => __pbn__in_use.GetValueOrDefault();
	    set
	    {
	      if (in_use == value) return;
	      __pbn__in_use = value;
	      IsChanged = true;
	      OnPropertyChanged("in_use");
	    }
	  }
	  public bool ShouldSerializein_use()
	  {
	    return __pbn__in_use != null;
	  }
	  public void Resetin_use()
	  {
	    __pbn__in_use = null;
	  }

	  /// <summary>
	  /// Signed and left in the default varint format, so a negative quality is written as ten
	  /// bytes.
	  /// </summary>
	  private int? __pbn__crafting_quality;
	  [ProtoMember(4)]
	  public int crafting_quality
	  {
	    get => __pbn__crafting_quality.GetValueOrDefault();
	    set
	    {
	      if (crafting_quality == value) return;
	      __pbn__crafting_quality = value;
	      IsChanged = true;
	      OnPropertyChanged("crafting_quality");
	    }
	  }
	  public bool ShouldSerializecrafting_quality()
	  {
	    return __pbn__crafting_quality != null;
	  }
	  public void Resetcrafting_quality()
	  {
	    __pbn__crafting_quality = null;
	  }

	  private uint? __pbn__count;
	  [ProtoMember(5)]
	  public uint count
	  {
	    get => __pbn__count.GetValueOrDefault();
	    set
	    {
	      if (count == value) return;
	      __pbn__count = value;
	      IsChanged = true;
	      OnPropertyChanged("count");
	    }
	  }
	  public bool ShouldSerializecount()
	  {
	    return __pbn__count != null;
	  }
	  public void Resetcount()
	  {
	    __pbn__count = null;
	  }

	  /// <summary>
	  /// This ulong has no FixedSize, so it is a varint on the wire, unlike IconInfo's
	  /// object_instance_id.
	  /// </summary>
	  private ulong? __pbn__new_object_id;
	  [ProtoMember(6)]
	  public ulong new_object_id
	  {
	    get => __pbn__new_object_id.GetValueOrDefault();
	    set
	    {
	      if (new_object_id == value) return;
	      __pbn__new_object_id = value;
	      IsChanged = true;
	      OnPropertyChanged("new_object_id");
	    }
	  }
	  public bool ShouldSerializenew_object_id()
	  {
	    return __pbn__new_object_id != null;
	  }
	  public void Resetnew_object_id()
	  {
	    __pbn__new_object_id = null;
	  }

	  private bool? __pbn__is_new;
	  [ProtoMember(7)]
	  public bool is_new
	  {
	    get => __pbn__is_new.GetValueOrDefault();
	    set
	    {
	      if (is_new == value) return;
	      __pbn__is_new = value;
	      IsChanged = true;
	      OnPropertyChanged("is_new");
	    }
	  }
	  public bool ShouldSerializeis_new()
	  {
	    return __pbn__is_new != null;
	  }
	  public void Resetis_new()
	  {
	    __pbn__is_new = null;
	  }

	  /// <summary>
	  /// Tag 12 is declared ahead of sort_order (tag 8). Like multicolor, this list is filled in
	  /// place rather than assigned.
	  /// </summary>
	  [ProtoMember(12)]
	  public List<InventoryItemSortData> sort_data { get; } = new List<InventoryItemSortData>();
	  private uint? __pbn__sort_order;
	  [ProtoMember(8)]
	  public uint sort_order
	  {
	    get => __pbn__sort_order.GetValueOrDefault();
	    set
	    {
	      if (sort_order == value) return;
	      __pbn__sort_order = value;
	      IsChanged = true;
	      OnPropertyChanged("sort_order");
	    }
	  }
	  public bool ShouldSerializesort_order()
	  {
	    return __pbn__sort_order != null;
	  }
	  public void Resetsort_order()
	  {
	    __pbn__sort_order = null;
	  }

	  private IconInfo __pbn__icon_info;
	  /// <summary>
	  /// This may be null
	  /// </summary>
	  [ProtoMember(9)]
	  public IconInfo icon_info
	  {
	    get => __pbn__icon_info;
	    set
	    {
	      if (object.Equals(icon_info, value)) return;
	      __pbn__icon_info = value;
	      IsChanged = true;
	      OnPropertyChanged("icon_info");
	    }
	  }

	  private string __pbn__custom_name;
	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  [ProtoMember(10)]
	  public string custom_name
	  {
	    // Null reads as an empty string, yet ShouldSerializecustom_name tells the two apart: an
	    // unset name is not written, but a name set to an empty string is.
	    get => __pbn__custom_name ?? "";
	    set
	    {
	      // Compares the backing field, not the getter. Assigning an empty string to an unset name
	      // therefore stores it, marks the item changed and makes the field serialized.
	      if (string.Equals(__pbn__custom_name, value, global::System.StringComparison.Ordinal)) return;
	      __pbn__custom_name = value;
	      IsChanged = true;
	      OnPropertyChanged("custom_name");
	    }
	  }
	  public bool ShouldSerializecustom_name()
	  {
	    return __pbn__custom_name != null;
	  }
	  public void Resetcustom_name()
	  {
	    __pbn__custom_name = null;
	  }

	  private LocalizedString __pbn__recipe_name;
	  [ProtoMember(11)]
	  public LocalizedString recipe_name
	  {
	    get => __pbn__recipe_name;
	    set
	    {
	      if (object.Equals(recipe_name, value)) return;
	      __pbn__recipe_name = value;
	      IsChanged = true;
	      OnPropertyChanged("recipe_name");
	    }
	  }

	  private bool? __pbn__is_favorite;
	  [ProtoMember(13)]
	  public bool is_favorite
	  {
	    get => __pbn__is_favorite.GetValueOrDefault();
	    set
	    {
	      if (is_favorite == value) return;
	      __pbn__is_favorite = value;
	      IsChanged = true;
	      OnPropertyChanged("is_favorite");
	    }
	  }
	  public bool ShouldSerializeis_favorite()
	  {
	    return __pbn__is_favorite != null;
	  }
	  public void Resetis_favorite()
	  {
	    __pbn__is_favorite = null;
	  }

	  private uint[] __pbn__dynamic_tags;
	  [ProtoMember(14)]
	  public uint[] dynamic_tags
	  {
	    get => __pbn__dynamic_tags;
	    set
	    {
	      // Arrays use reference equality, so assigning a new array with the same tags still
	      // counts as a change. Editing elements of the current array runs no setter at all.
	      if (object.Equals(dynamic_tags, value)) return;
	      __pbn__dynamic_tags = value;
	      IsChanged = true;
	      OnPropertyChanged("dynamic_tags");
	    }
	  }

	  /// <summary>
	  /// visual_state and visual_icon_state below follow the same null-versus-empty rule as
	  /// custom_name.
	  /// </summary>
	  private string __pbn__visual_state;
	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  [ProtoMember(15)]
	  public string visual_state
	  {
	    get => __pbn__visual_state ?? "";
	    set
	    {
	      if (string.Equals(__pbn__visual_state, value, global::System.StringComparison.Ordinal)) return;
	      __pbn__visual_state = value;
	      IsChanged = true;
	      OnPropertyChanged("visual_state");
	    }
	  }
	  public bool ShouldSerializevisual_state()
	  {
	    return __pbn__visual_state != null;
	  }
	  public void Resetvisual_state()
	  {
	    __pbn__visual_state = null;
	  }

	  private string __pbn__visual_icon_state;
	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  [ProtoMember(16)]
	  public string visual_icon_state
	  {
	    get => __pbn__visual_icon_state ?? "";
	    set
	    {
	      if (string.Equals(__pbn__visual_icon_state, value, global::System.StringComparison.Ordinal)) return;
	      __pbn__visual_icon_state = value;
	      IsChanged = true;
	      OnPropertyChanged("visual_icon_state");
	    }
	  }
	  public bool ShouldSerializevisual_icon_state()
	  {
	    return __pbn__visual_icon_state != null;
	  }
	  public void Resetvisual_icon_state()
	  {
	    __pbn__visual_icon_state = null;
	  }

	  private bool? __pbn__is_sell_disabled_from_component;
	  [ProtoMember(17)]
	  public bool is_sell_disabled_from_component
	  {
	    get => __pbn__is_sell_disabled_from_component.GetValueOrDefault();
	    set
	    {
	      if (is_sell_disabled_from_component == value) return;
	      __pbn__is_sell_disabled_from_component = value;
	      IsChanged = true;
	      OnPropertyChanged("is_sell_disabled_from_component");
	    }
	  }
	  /// <summary>
	  /// Becomes true only once the flag is stored; through the setter that first takes an
	  /// assignment of true, since false on an unset flag returns early.
	  /// </summary>
	  public bool ShouldSerializeis_sell_disabled_from_component()
	  {
	    return __pbn__is_sell_disabled_from_component != null;
	  }
	  public void Resetis_sell_disabled_from_component()
	  {
	    __pbn__is_sell_disabled_from_component = null;
	  }

	}

	/// <summary>
	/// Pairs a definition id with the item's dynamic state. Both members are marked required.
	/// </summary>
	[ProtoContract()]
	public class InventoryItemData : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
	  private IExtension __pbn__extensionData;
	  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  {
	    return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	  }

	  private ulong __pbn__definition_id;
	  [ProtoMember(1, IsRequired = true)]
	  public ulong definition_id
	  {
	    get => __pbn__definition_id;
	    set
	    {
	      if (definition_id == value) return;
	      __pbn__definition_id = value;
	      IsChanged = true;
	      OnPropertyChanged("definition_id");
	    }
	  }

	  /// <summary>
	  /// Marked required, but the setter accepts null just like the optional references.
	  /// </summary>
	  private DynamicInventoryItemData __pbn__dynamic_data;
	  [ProtoMember(2, IsRequired = true)]
	  public DynamicInventoryItemData dynamic_data
	  {
	    get => __pbn__dynamic_data;
	    set
	    {
	      if (object.Equals(dynamic_data, value)) return;
	      __pbn__dynamic_data = value;
	      IsChanged = true;
	      OnPropertyChanged("dynamic_data");
	    }
	  }

	}

	/// <summary>
	/// Describes one change to one object in a sim's inventory. type, sim_id and object_id are
	/// required; add_data, update_data, object_inventory_type and stack_id are optional.
	/// </summary>
	[ProtoContract()]
	public class SimInventoryItemUpdate : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
	  private IExtension __pbn__extensionData;
	  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  {
	    return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	  }

	  /// <summary>
	  /// Required with a non-nullable enum backing field, so it is written in every message, and a
	  /// fresh message holds TYPE_ADD, the zero value.
	  /// </summary>
	  private SimInventoryItemUpdate.UpdateType __pbn__type;
	  [ProtoMember(1, IsRequired = true)]
	  public SimInventoryItemUpdate.UpdateType type
	  {
	    get => __pbn__type;
	    set
	    {
	      if (type == value) return;
	      __pbn__type = value;
	      IsChanged = true;
	      OnPropertyChanged("type");
	    }
	  }
	  [ProtoContract()]
	  public enum UpdateType
	  {
	    TYPE_ADD = 0x00000000,
	    TYPE_UPDATE = 0x00000001,
	    TYPE_REMOVE = 0x00000002,
	  }

	  private ulong __pbn__sim_id;
	  [ProtoMember(2, IsRequired = true)]
	  public ulong sim_id
	  {
	    get => __pbn__sim_id;
	    set
	    {
	      if (sim_id == value) return;
	      __pbn__sim_id = value;
	      IsChanged = true;
	      OnPropertyChanged("sim_id");
	    }
	  }

	  private ulong __pbn__object_id;
	  [ProtoMember(3, IsRequired = true)]
	  public ulong object_id
	  {
	    get => __pbn__object_id;
	    set
	    {
	      if (object_id == value) return;
	      __pbn__object_id = value;
	      IsChanged = true;
	      OnPropertyChanged("object_id");
	    }
	  }

	  /// <summary>
	  /// Optional, so a null add_data is left out of the message. It carries a full
	  /// InventoryItemData, while update_data carries only the dynamic part.
	  /// </summary>
	  private InventoryItemData __pbn__add_data;
	  [ProtoMember(4)]
	  public InventoryItemData add_data
	  {
	    get => __pbn__add_data;
	    set
	    {
	      if (object.Equals(add_data, value)) return;
	      __pbn__add_data = value;
	      IsChanged = true;
	      OnPropertyChanged("add_data");
	    }
	  }

	  private DynamicInventoryItemData __pbn__update_data;
	  [ProtoMember(5)]
	  public DynamicInventoryItemData update_data
	  {
	    get => __pbn__update_data;
	    set
	    {
	      if (object.Equals(update_data, value)) return;
	      __pbn__update_data = value;
	      IsChanged = true;
	      OnPropertyChanged("update_data");
	    }
	  }

	  private ulong? __pbn__object_inventory_type;
	  [ProtoMember(6)]
	  public ulong object_inventory_type
	  {
	    get => __pbn__object_inventory_type.GetValueOrDefault();
	    set
	    {
	      if (object_inventory_type == value) return;
	      __pbn__object_inventory_type = value;
	      IsChanged = true;
	      OnPropertyChanged("object_inventory_type");
	    }
	  }
	  public bool ShouldSerializeobject_inventory_type()
	  {
	    return __pbn__object_inventory_type != null;
	  }
	  public void Resetobject_inventory_type()
	  {
	    __pbn__object_inventory_type = null;
	  }

	  /// <summary>
	  /// Reads 0 when unset; only ShouldSerializestack_id separates an absent id from a stored 0.
	  /// </summary>
	  private ulong? __pbn__stack_id;
	  [ProtoMember(7)]
	  public ulong stack_id
	  {
	    get => __pbn__stack_id.GetValueOrDefault();
	    set
	    {
	      if (stack_id == value) return;
	      __pbn__stack_id = value;
	      IsChanged = true;
	      OnPropertyChanged("stack_id");
	    }
	  }
	  public bool ShouldSerializestack_id()
	  {
	    return __pbn__stack_id != null;
	  }
	  public void Resetstack_id()
	  {
	    __pbn__stack_id = null;
	  }

	}

}
