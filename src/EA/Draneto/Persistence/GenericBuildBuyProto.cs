/*
 * Defines protobuf-net message contracts for zone data and object-fallback data that also act as
 * bindable view models. Each optional scalar lives in a nullable backing field. The getter returns
 * the type default, or an empty string, when the field is unset. The setter stores the value, sets
 * the inherited IsChanged flag and raises OnPropertyChanged only when the value differs.
 * protobuf-net calls the paired ShouldSerialize methods so it writes only fields that hold a
 * value, and the Reset methods return a field to unset. ZoneObjectData also decodes its first
 * architecture blob into a RecordBundle the first time it is read.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EA.Draneto.Persistence;

[global::ProtoBuf.ProtoContract()]
public class ObjectFallbackData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
{
  /// <summary>
  /// Holds fields whose tag numbers this class does not declare; protobuf-net stores them here
  /// during a read and writes them back, so a read-then-write round trip keeps data this contract
  /// does not model.
  /// </summary>
  private global::ProtoBuf.IExtension __pbn__extensionData;
  /// <summary>
  /// Implemented explicitly, so it is reachable only through IExtensible; when createIfMissing is
  /// true the extension object is created on first call and then kept in the field above.
  /// </summary>
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  
  /// <summary>
  /// Null means never set or reset; the getter maps null to 0, so only ShouldSerializeguid can tell
  /// unset from an explicit 0.
  /// </summary>
  private ulong? __pbn__guid;
  [global::ProtoBuf.ProtoMember(1)]
  public ulong guid
  {
    get => __pbn__guid ?? default;
    set
    {
      // The comparison goes through the getter, not the backing field, so assigning 0 to an unset
      // guid returns here: the field stays null, nothing is flagged, and the field is still not
      // serialized.
      if (guid == value) return;
      __pbn__guid = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(guid));
    }
  }
  /// <summary>
  /// protobuf-net finds this method by its name and writes tag 1 only when it returns true; a guid
  /// set to 5 is written, one never assigned is omitted.
  /// </summary>
  public bool ShouldSerializeguid() => __pbn__guid != null;
  /// <summary>
  /// Clears the field straight to null without setting IsChanged or raising OnPropertyChanged, so
  /// bound views are not told about the reset.
  /// </summary>
  public void Resetguid() => __pbn__guid = null;
  
  private ulong? __pbn__fallback_guid;
  [global::ProtoBuf.ProtoMember(2)]
  public ulong fallback_guid
  {
    get => __pbn__fallback_guid ?? default;
    set
    {
      if (fallback_guid == value) return;
      __pbn__fallback_guid = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(fallback_guid));
    }
  }
  public bool ShouldSerializefallback_guid() => __pbn__fallback_guid != null;
  public void Resetfallback_guid() => __pbn__fallback_guid = null;
}

[global::ProtoBuf.ProtoContract()]
public class ObjectFallbackDataList : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension __pbn__extensionData;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

  /// <summary>
  /// The list is get-only and initialised, so protobuf-net appends deserialized entries to it;
  /// adding or removing entries here neither sets IsChanged nor raises a property notification.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1)]
  public List<ObjectFallbackData> fallbacks { get; } = new();
}

[global::ProtoBuf.ProtoContract()]
public class ZoneData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension __pbn__extensionData;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  
  private ulong? __pbn__zone_id;
  /// <summary>
  /// FixedSize writes the id as a fixed 8-byte value instead of a varint, so a large 64-bit id
  /// always takes 8 bytes rather than up to 10.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  public ulong zone_id
  {
    get => __pbn__zone_id ?? default;
    set
    {
      if (zone_id == value) return;
      __pbn__zone_id = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(zone_id));
    }
  }
  public bool ShouldSerializezone_id() => __pbn__zone_id != null;
  public void Resetzone_id() => __pbn__zone_id = null;
  
  private string __pbn__name;
  [global::ProtoBuf.ProtoMember(2)]
  [global::System.ComponentModel.DefaultValue("")]
  public string name
  {
    // An unset name reads as an empty string, matching the DefaultValue attribute above it.
    get => __pbn__name ?? "";
    set
    {
      // This setter compares against the raw backing field, unlike the numeric setters. Assigning
      // "" to an unset name therefore stores "", marks the object changed, and makes
      // ShouldSerializename return true, so an empty string is written.
      if (string.Equals(__pbn__name, value, global::System.StringComparison.Ordinal)) return;
      __pbn__name = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(name));
    }
  }
  public bool ShouldSerializename() => __pbn__name != null;
  public void Resetname() => __pbn__name = null;
  
  private uint? __pbn__world_id;
  [global::ProtoBuf.ProtoMember(3)]
  public uint world_id
  {
    get => __pbn__world_id ?? default;
    set
    {
      if (world_id == value) return;
      __pbn__world_id = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(world_id));
    }
  }
  public bool ShouldSerializeworld_id() => __pbn__world_id != null;
  public void Resetworld_id() => __pbn__world_id = null;
  
  private uint? __pbn__lot_id;
  [global::ProtoBuf.ProtoMember(4)]
  public uint lot_id
  {
    get => __pbn__lot_id ?? default;
    set
    {
      if (lot_id == value) return;
      __pbn__lot_id = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(lot_id));
    }
  }
  public bool ShouldSerializelot_id() => __pbn__lot_id != null;
  public void Resetlot_id() => __pbn__lot_id = null;
  
  private uint? __pbn__lot_template_id;
  [global::ProtoBuf.ProtoMember(5)]
  public uint lot_template_id
  {
    get => __pbn__lot_template_id ?? default;
    set
    {
      if (lot_template_id == value) return;
      __pbn__lot_template_id = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(lot_template_id));
    }
  }
  public bool ShouldSerializelot_template_id() => __pbn__lot_template_id != null;
  public void Resetlot_template_id() => __pbn__lot_template_id = null;
  
  private ulong? __pbn__household_id;
  [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  public ulong household_id
  {
    get => __pbn__household_id ?? default;
    set
    {
      if (household_id == value) return;
      __pbn__household_id = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(household_id));
    }
  }
  public bool ShouldSerializehousehold_id() => __pbn__household_id != null;
  public void Resethousehold_id() => __pbn__household_id = null;
  
  private ulong? __pbn__nucleus_id;
  [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  public ulong nucleus_id
  {
    get => __pbn__nucleus_id ?? default;
    set
    {
      if (nucleus_id == value) return;
      __pbn__nucleus_id = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(nucleus_id));
    }
  }
  public bool ShouldSerializenucleus_id() => __pbn__nucleus_id != null;
  public void Resetnucleus_id() => __pbn__nucleus_id = null;
  
  private uint? __pbn__permissions;
  [global::ProtoBuf.ProtoMember(8)]
  public uint permissions
  {
    get => __pbn__permissions ?? default;
    set
    {
      if (permissions == value) return;
      __pbn__permissions = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(permissions));
    }
  }
  public bool ShouldSerializepermissions() => __pbn__permissions != null;
  public void Resetpermissions() => __pbn__permissions = null;
  
  private ulong? __pbn__neighborhood_id;
  /// <summary>
  /// Tag 10 follows tag 8 here; a tag-9 field in incoming data matches no member and is kept in the
  /// extension object.
  /// </summary>
  [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  public ulong neighborhood_id
  {
    get => __pbn__neighborhood_id ?? default;
    set
    {
      if (neighborhood_id == value) return;
      __pbn__neighborhood_id = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(neighborhood_id));
    }
  }
  public bool ShouldSerializeneighborhood_id() => __pbn__neighborhood_id != null;
  public void Resetneighborhood_id() => __pbn__neighborhood_id = null;
  
  /// <summary>
  /// Message-typed members have no ShouldSerialize method; protobuf-net leaves them out of the
  /// output while they are null.
  /// </summary>
  private GameplayZoneData __pbn__gameplay_zone_data;
  [global::ProtoBuf.ProtoMember(11)]
  public GameplayZoneData gameplay_zone_data
  {
    get => __pbn__gameplay_zone_data;
    set
    {
      // object.Equals handles null on either side and otherwise calls GameplayZoneData's own
      // Equals, so what counts as unchanged depends on that type.
      if (object.Equals(__pbn__gameplay_zone_data, value)) return;
      __pbn__gameplay_zone_data = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(gameplay_zone_data));
    }
  }
  
  private ulong? __pbn__lot_description_id;
  [global::ProtoBuf.ProtoMember(12, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  public ulong lot_description_id
  {
    get => __pbn__lot_description_id ?? default;
    set
    {
      if (lot_description_id == value) return;
      __pbn__lot_description_id = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(lot_description_id));
    }
  }
  public bool ShouldSerializelot_description_id() => __pbn__lot_description_id != null;
  public void Resetlot_description_id() => __pbn__lot_description_id = null;
  
  private ulong? __pbn__front_door_id;
  [global::ProtoBuf.ProtoMember(13, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  public ulong front_door_id
  {
    get => __pbn__front_door_id ?? default;
    set
    {
      if (front_door_id == value) return;
      __pbn__front_door_id = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(front_door_id));
    }
  }
  public bool ShouldSerializefront_door_id() => __pbn__front_door_id != null;
  public void Resetfront_door_id() => __pbn__front_door_id = null;
  
  private string __pbn__description;
  [global::ProtoBuf.ProtoMember(14)]
  [global::System.ComponentModel.DefaultValue("")]
  public string description
  {
    get => __pbn__description ?? "";
    set
    {
      if (string.Equals(__pbn__description, value, global::System.StringComparison.Ordinal)) return;
      __pbn__description = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(description));
    }
  }
  public bool ShouldSerializedescription() => __pbn__description != null;
  public void Resetdescription() => __pbn__description = null;
  
  /// <summary>
  /// Written as repeated fixed 8-byte values, and omitted when the array is null.
  /// </summary>
  private ulong[] __pbn__spawn_point_ids;
  [global::ProtoBuf.ProtoMember(15, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  public ulong[] spawn_point_ids
  {
    get => __pbn__spawn_point_ids;
    set
    {
      // For arrays object.Equals compares references. Assigning a new array with identical
      // elements counts as a change, while editing elements of the current array in place sets no
      // flag and raises nothing.
      if (object.Equals(__pbn__spawn_point_ids, value)) return;
      __pbn__spawn_point_ids = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(spawn_point_ids));
    }
  }
  
  private uint? __pbn__bedroom_count;
  [global::ProtoBuf.ProtoMember(16)]
  public uint bedroom_count
  {
    get => __pbn__bedroom_count ?? default;
    set
    {
      if (bedroom_count == value) return;
      __pbn__bedroom_count = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(bedroom_count));
    }
  }
  public bool ShouldSerializebedroom_count() => __pbn__bedroom_count != null;
  public void Resetbedroom_count() => __pbn__bedroom_count = null;
  
  private uint? __pbn__bathroom_count;
  [global::ProtoBuf.ProtoMember(17)]
  public uint bathroom_count
  {
    get => __pbn__bathroom_count ?? default;
    set
    {
      if (bathroom_count == value) return;
      __pbn__bathroom_count = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(bathroom_count));
    }
  }
  public bool ShouldSerializebathroom_count() => __pbn__bathroom_count != null;
  public void Resetbathroom_count() => __pbn__bathroom_count = null;
  
  private uint? __pbn__active_plex;
  [global::ProtoBuf.ProtoMember(18)]
  public uint active_plex
  {
    get => __pbn__active_plex ?? default;
    set
    {
      if (active_plex == value) return;
      __pbn__active_plex = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(active_plex));
    }
  }
  public bool ShouldSerializeactive_plex() => __pbn__active_plex != null;
  public void Resetactive_plex() => __pbn__active_plex = null;
  
  private ulong? __pbn__master_zone_object_data_id;
  [global::ProtoBuf.ProtoMember(19, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  public ulong master_zone_object_data_id
  {
    get => __pbn__master_zone_object_data_id ?? default;
    set
    {
      if (master_zone_object_data_id == value) return;
      __pbn__master_zone_object_data_id = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(master_zone_object_data_id));
    }
  }
  public bool ShouldSerializemaster_zone_object_data_id() => __pbn__master_zone_object_data_id != null;
  public void Resetmaster_zone_object_data_id() => __pbn__master_zone_object_data_id = null;
  
  private ulong[] __pbn__lot_traits;
  [global::ProtoBuf.ProtoMember(20, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  public ulong[] lot_traits
  {
    get => __pbn__lot_traits;
    set
    {
      if (object.Equals(__pbn__lot_traits, value)) return;
      __pbn__lot_traits = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(lot_traits));
    }
  }
  
  private uint? __pbn__pending_house_desc_id;
  [global::ProtoBuf.ProtoMember(21)]
  public uint pending_house_desc_id
  {
    get => __pbn__pending_house_desc_id ?? default;
    set
    {
      if (pending_house_desc_id == value) return;
      __pbn__pending_house_desc_id = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(pending_house_desc_id));
    }
  }
  public bool ShouldSerializepending_house_desc_id() => __pbn__pending_house_desc_id != null;
  public void Resetpending_house_desc_id() => __pbn__pending_house_desc_id = null;
  
  private EA.Draneto.Network.UniversityHousingConfiguration __pbn__university_housing_configuration;
  [global::ProtoBuf.ProtoMember(22)]
  public EA.Draneto.Network.UniversityHousingConfiguration university_housing_configuration
  {
    get => __pbn__university_housing_configuration;
    set
    {
      // Same rule as gameplay_zone_data: equality is decided by the configuration type's Equals
      // after null checks.
      if (object.Equals(__pbn__university_housing_configuration, value)) return;
      __pbn__university_housing_configuration = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(university_housing_configuration));
    }
  }
  
  private uint? __pbn__pending_plex_exterior_house_desc_id;
  [global::ProtoBuf.ProtoMember(23)]
  public uint pending_plex_exterior_house_desc_id
  {
    get => __pbn__pending_plex_exterior_house_desc_id ?? default;
    set
    {
      if (pending_plex_exterior_house_desc_id == value) return;
      __pbn__pending_plex_exterior_house_desc_id = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(pending_plex_exterior_house_desc_id));
    }
  }
  public bool ShouldSerializepending_plex_exterior_house_desc_id() => __pbn__pending_plex_exterior_house_desc_id != null;
  public void Resetpending_plex_exterior_house_desc_id() => __pbn__pending_plex_exterior_house_desc_id = null;

  /// <summary>
  /// Formats world_id as 8 and zone_id as 16 uppercase hex digits. For example, world_id 26,
  /// zone_id 255 and name "Home" give "World:0000001A - Zone:00000000000000FF Home".
  /// </summary>
  public override string ToString() => $"World:{world_id:X8} - Zone:{zone_id:X16} {name}";
}

[global::ProtoBuf.ProtoContract()]
public class ZoneObjectData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension __pbn__extensionData;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  
  private ulong? __pbn__zone_id;
  [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  public ulong zone_id
  {
    get => __pbn__zone_id ?? default;
    set
    {
      if (zone_id == value) return;
      __pbn__zone_id = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(zone_id));
    }
  }
  public bool ShouldSerializezone_id() => __pbn__zone_id != null;
  public void Resetzone_id() => __pbn__zone_id = null;

  /// <summary>
  /// Each entry is one length-delimited bytes field on the wire; only the first entry is decoded by
  /// architecture_bundle.
  /// </summary>
  [global::ProtoBuf.ProtoMember(2)]
  public List<byte[]> architecture_data { get; } = new();
  
  /// <summary>
  /// Cache for architecture_bundle; it is not a ProtoMember, so it is never serialized and exists
  /// only for the lifetime of this instance.
  /// </summary>
  private SolneNia.Shared.RecordBundle recordBundle;

  public SolneNia.Shared.RecordBundle architecture_bundle
  {
    get
    {
      // The bundle is built on the first read and then reused, so later edits to architecture_data
      // are not reflected in what this property returns.
      if (recordBundle == null)
      {
        recordBundle = new(new SolneNia.Data.IO.World.Architecture.ArchitectureResourceFactory());
        // With an empty list the bundle is still created and cached, just with nothing read into
        // it.
        var data = architecture_data.FirstOrDefault();
        if (data != null)
        {
          // The stream only wraps the blob for the Read call and is disposed when this block ends.
          using var stream = new MemoryStream(data);
          recordBundle.Read(stream);
        }
      }

      return recordBundle;
    }
  }
  
  [global::ProtoBuf.ProtoMember(3)]
  public List<ObjectList> objects { get; } = new();
  
  private ulong[] __pbn__sub_venue_keys;
  /// <summary>
  /// Declared ahead of tag 4, but source order does not matter; protobuf-net matches members by tag
  /// number.
  /// </summary>
  [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  public ulong[] sub_venue_keys
  {
    get => __pbn__sub_venue_keys;
    set
    {
      if (object.Equals(__pbn__sub_venue_keys, value)) return;
      __pbn__sub_venue_keys = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(sub_venue_keys));
    }
  }
  
  private int? __pbn__active_data_index;
  /// <summary>
  /// No DataFormat, so this int is a plain varint; a negative index such as -1 is sign-extended and
  /// takes 10 bytes on the wire.
  /// </summary>
  [global::ProtoBuf.ProtoMember(4)]
  public int active_data_index
  {
    get => __pbn__active_data_index ?? default;
    set
    {
      if (active_data_index == value) return;
      __pbn__active_data_index = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(active_data_index));
    }
  }
  public bool ShouldSerializeactive_data_index() => __pbn__active_data_index != null;
  public void Resetactive_data_index() => __pbn__active_data_index = null;
  
  private bool? __pbn__is_modified_from_lot_template;
  [global::ProtoBuf.ProtoMember(6)]
  public bool is_modified_from_lot_template
  {
    get => __pbn__is_modified_from_lot_template ?? default;
    set
    {
      // An unset flag reads as false, so assigning false while unset returns early and leaves it
      // unwritten; only assigning true stores it.
      if (is_modified_from_lot_template == value) return;
      __pbn__is_modified_from_lot_template = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(is_modified_from_lot_template));
    }
  }
  public bool ShouldSerializeis_modified_from_lot_template() => __pbn__is_modified_from_lot_template != null;
  public void Resetis_modified_from_lot_template() => __pbn__is_modified_from_lot_template = null;
}

[global::ProtoBuf.ProtoContract()]
public class ZoneObjectDataScratchPair : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension __pbn__extensionData;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  
  private ulong? __pbn__zone_id;
  [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  public ulong zone_id
  {
    get => __pbn__zone_id ?? default;
    set
    {
      if (zone_id == value) return;
      __pbn__zone_id = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(zone_id));
    }
  }
  public bool ShouldSerializezone_id() => __pbn__zone_id != null;
  public void Resetzone_id() => __pbn__zone_id = null;
  
  private string __pbn__zone_object_data_scratch_path;
  [global::ProtoBuf.ProtoMember(2)]
  [global::System.ComponentModel.DefaultValue("")]
  public string zone_object_data_scratch_path
  {
    get => __pbn__zone_object_data_scratch_path ?? "";
    set
    {
      // This uses the same raw-field comparison as ZoneData.name. Null and "" count as different,
      // so assigning "" marks the object changed even though the getter already returned "".
      if (string.Equals(__pbn__zone_object_data_scratch_path, value, global::System.StringComparison.Ordinal)) return;
      __pbn__zone_object_data_scratch_path = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(zone_object_data_scratch_path));
    }
  }
  public bool ShouldSerializezone_object_data_scratch_path() => __pbn__zone_object_data_scratch_path != null;
  public void Resetzone_object_data_scratch_path() => __pbn__zone_object_data_scratch_path = null;
}

[global::ProtoBuf.ProtoContract()]
public class SituationConditionalLayerData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension __pbn__extensionData;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

  private ulong __pbn__layer_guid;
  /// <summary>
  /// IsRequired makes protobuf-net write this field on every serialization, even when it is 0. That
  /// is why the backing field is a plain ulong and there are no ShouldSerialize or Reset methods.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  public ulong layer_guid
  {
    get => __pbn__layer_guid;
    set
    {
      // With no nullable wrapper, assigning 0 to a fresh instance returns here without raising
      // anything, yet 0 is still written because the field is required.
      if (__pbn__layer_guid == value) return;
      __pbn__layer_guid = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(layer_guid));
    }
  }
  
  private ulong[] __pbn__situation_ids;
  [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  public ulong[] situation_ids
  {
    get => __pbn__situation_ids;
    set
    {
      // The same reference comparison as the other arrays applies: in-place element edits go
      // unnoticed, and a replacement array always counts as a change.
      if (object.Equals(__pbn__situation_ids, value)) return;
      __pbn__situation_ids = value;
      IsChanged = true; 
      OnPropertyChanged(nameof(situation_ids));
    }
  }
}
