/*
 * Defines protobuf-net message classes that hold saved zone director state: restaurant tables and
 * seats, daily specials, group orders, cleanup actions, situation lists and venue updates. Each
 * class is also a view model. Each optional scalar keeps a nullable backing field whose getter
 * falls back to the type's default, a setter that stores, sets IsChanged and raises
 * OnPropertyChanged only on a real change, and ShouldSerialize/Reset pairs that protobuf-net uses
 * to leave unset fields off the wire. Collections are get-only lists created in constructors, so
 * both deserialization and callers fill them in place.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.ComponentModel;

#pragma warning disable CS0105
using EA.Draneto.Network;

namespace EA.Draneto.Persistence
{
	/// <summary>
	/// Restaurant-specific part of a zone director's saved state. It is reached through
	/// ZoneDirectorData.restaurant_data and groups tables with their seated sims, the saved
	/// specials and the open group orders.
	/// </summary>
	[ProtoContract]
	public class RestaurantZoneDirectorData : ViewModelBase, IExtensible
	{
		/// <summary>
		/// Holds fields that protobuf-net reads but that no member here maps, so they can be
		/// written back on the next save instead of being dropped.
		/// </summary>
		IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// The lists have no setters, so they must exist before deserialization or use; anything
		/// added to them has to go into these instances.
		/// </summary>
		public RestaurantZoneDirectorData()
		{
			table_group = new List<TableGroup>();
			saved_daily_specials = new List<SavedDailySpecial>();
			group_orders = new List<GroupOrder>();
		}

		/// <summary>
		/// One table and the sims seated at it, keyed by table_id.
		/// </summary>
		[ProtoContract]
		public class TableGroup : ViewModelBase, IExtensible
		{
			IExtension __pbn__extensionData;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

			ulong bxe;
			[ProtoMember(1, IsRequired = true)]
			public ulong table_id
			{
				get => bxe;
				// table_id keeps a plain ulong instead of a nullable one, and IsRequired makes
				// protobuf-net write it even when it is 0; a table with no id set still
				// round-trips as 0.
				set { if (bxe != value) { bxe = value; IsChanged = true; OnPropertyChanged("table_id"); }}
			}

			/// <summary>
			/// Adding or removing seats changes the list directly, so neither IsChanged nor a
			/// property notification is raised by this class.
			/// </summary>
			[ProtoMember(2)]
			public List<SimSeat> sim_seats { get; }
			
			public TableGroup()
			{
				sim_seats = new List<SimSeat>();
			}

			[ProtoContract]
			public class SimSeat : ViewModelBase, IExtensible
			{
				IExtension __pbn__extensionData;
				IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

				ulong bxf;
				/// <summary>
				/// Like table_id, this is required and always written, so a seat with no sim set is
				/// saved with sim_id 0.
				/// </summary>
				[ProtoMember(1, IsRequired = true)]
				public ulong sim_id
				{
					get => bxf;
					set { if (bxf != value) { bxf = value; IsChanged = true; OnPropertyChanged("sim_id"); }}
				}

				uint? __pbn__part_index;
				[ProtoMember(2)]
				public uint part_index
				{
					get => __pbn__part_index ?? default;
					// The setter compares against the getter, which reports 0 while unset.
					// Assigning 0 to an unset part_index therefore does nothing: the field stays
					// null and ShouldSerializepart_index keeps it out of the output.
					set { if (part_index != value) { __pbn__part_index = value; IsChanged = true; OnPropertyChanged("part_index"); }}
				}
				/// <summary>
				/// protobuf-net calls this to decide whether to write field 2. Resetpart_index
				/// below clears the value without setting IsChanged or raising a notification.
				/// </summary>
				public bool ShouldSerializepart_index() => __pbn__part_index != null;
				public void Resetpart_index() => __pbn__part_index = null;
			}
		}

		/// <summary>
		/// Field 1 of the restaurant message; each element is written as its own nested TableGroup
		/// message.
		/// </summary>
		[ProtoMember(1)]
		public List<TableGroup> table_group { get; }
		
		int? __pbn__last_daily_special_absolute_day;
		[ProtoMember(2)]
		public int last_daily_special_absolute_day
		{
			get => __pbn__last_daily_special_absolute_day ?? default;
			// Values are written as standard varints, so a negative day number takes ten bytes on
			// the wire. As with every optional field here, setting 0 on an unset value leaves it
			// unset.
			set { if (last_daily_special_absolute_day != value) { __pbn__last_daily_special_absolute_day = value; IsChanged = true; OnPropertyChanged("last_daily_special_absolute_day"); }}
		}
		public bool ShouldSerializelast_daily_special_absolute_day() => __pbn__last_daily_special_absolute_day != null;
		public void Resetlast_daily_special_absolute_day() => __pbn__last_daily_special_absolute_day = null;
		
		[ProtoMember(3)]
		public List<SavedDailySpecial> saved_daily_specials { get; }

		/// <summary>
		/// A saved special pairs a course tag with a recipe. Either may be missing, and a missing
		/// one reads as 0.
		/// </summary>
		[ProtoContract]
		public class SavedDailySpecial : ViewModelBase, IExtensible
		{
			IExtension __pbn__extensionData;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

			uint? __pbn__course_tag;
			[ProtoMember(1)]
			public uint course_tag
			{
				get => __pbn__course_tag ?? default;
				// Nothing rejects 0, but a 0 assigned while unset is never stored, so readers
				// cannot tell "unset" from "0" through the getter; only ShouldSerializecourse_tag
				// tells them apart.
				set { if (course_tag != value) { __pbn__course_tag = value; IsChanged = true; OnPropertyChanged("course_tag"); }}
			}
			public bool ShouldSerializecourse_tag() => __pbn__course_tag != null;
			public void Resetcourse_tag() => __pbn__course_tag = null;
			
			ulong? __pbn__recipe_id;
			[ProtoMember(2)]
			public ulong recipe_id
			{
				get => __pbn__recipe_id ?? default;
				set { if (recipe_id != value) { __pbn__recipe_id = value; IsChanged = true; OnPropertyChanged("recipe_id"); }}
			}
			public bool ShouldSerializerecipe_id() => __pbn__recipe_id != null;
			public void Resetrecipe_id() => __pbn__recipe_id = null;
		}

		[ProtoMember(4)]
		public List<GroupOrder> group_orders { get; }

		/// <summary>
		/// One party's order: the tables it covers, one FoodAndDrink entry per sim, the assigned
		/// staff and its progress values.
		/// </summary>
		[ProtoContract]
		public class GroupOrder : ViewModelBase, IExtensible
		{
			IExtension __pbn__extensionData;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

			/// <summary>
			/// Only sim_orders is created here. table_ids is an array and stays null until it is
			/// assigned or read from data.
			/// </summary>
			public GroupOrder()
			{
				sim_orders = new List<FoodAndDrink>();
			}

			/// <summary>
			/// One sim's food and drink choice within a group order. Its ids use FixedSize, so each
			/// is written as eight bytes whatever its value.
			/// </summary>
			[ProtoContract]
			public class FoodAndDrink : ViewModelBase, IExtensible
			{
				IExtension __pbn__extensionData;
				IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

				ulong? __pbn__sim_id;
				/// <summary>
				/// This sim_id is fixed64, while TableGroup.SimSeat.sim_id uses the default varint.
				/// The two fields are not encoded the same way even though both hold a ulong.
				/// </summary>
				[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
				public ulong sim_id
				{
					get => __pbn__sim_id ?? default;
					set { if (sim_id != value) { __pbn__sim_id = value; IsChanged = true; OnPropertyChanged("sim_id"); }}
				}
				public bool ShouldSerializesim_id() => __pbn__sim_id != null;
				public void Resetsim_id() => __pbn__sim_id = null;
				
				ulong? __pbn__food_recipe_id;
				[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
				public ulong food_recipe_id
				{
					get => __pbn__food_recipe_id ?? default;
					set { if (food_recipe_id != value) { __pbn__food_recipe_id = value; IsChanged = true; OnPropertyChanged("food_recipe_id"); }}
				}
				public bool ShouldSerializefood_recipe_id() => __pbn__food_recipe_id != null;
				public void Resetfood_recipe_id() => __pbn__food_recipe_id = null;
				
				ulong? __pbn__drink_recipe_id;
				[ProtoMember(3, DataFormat = DataFormat.FixedSize)]
				public ulong drink_recipe_id
				{
					get => __pbn__drink_recipe_id ?? default;
					set { if (drink_recipe_id != value) { __pbn__drink_recipe_id = value; IsChanged = true; OnPropertyChanged("drink_recipe_id"); }}
				}
				public bool ShouldSerializedrink_recipe_id() => __pbn__drink_recipe_id != null;
				public void Resetdrink_recipe_id() => __pbn__drink_recipe_id = null;
				
				uint? __pbn__recommendation_state;
				[ProtoMember(4)]
				public uint recommendation_state
				{
					get => __pbn__recommendation_state ?? default;
					// Stored as a raw uint. The meaning of each value is set by the code that
					// reads it, not here.
					set { if (recommendation_state != value) { __pbn__recommendation_state = value; IsChanged = true; OnPropertyChanged("recommendation_state"); }}
				}
				public bool ShouldSerializerecommendation_state() => __pbn__recommendation_state != null;
				public void Resetrecommendation_state() => __pbn__recommendation_state = null;
			}

			uint? __pbn__order_id;
			[ProtoMember(1)]
			public uint order_id
			{
				get => __pbn__order_id ?? default;
				set { if (order_id != value) { __pbn__order_id = value; IsChanged = true; OnPropertyChanged("order_id"); }}
			}
			public bool ShouldSerializeorder_id() => __pbn__order_id != null;
			public void Resetorder_id() => __pbn__order_id = null;
			
			ulong? __pbn__situation_id;
			/// <summary>
			/// FixedSize makes this an eight-byte fixed64 field. Changing the DataFormat would make
			/// old saves unreadable for this field.
			/// </summary>
			[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
			public ulong situation_id
			{
				get => __pbn__situation_id ?? default;
				set { if (situation_id != value) { __pbn__situation_id = value; IsChanged = true; OnPropertyChanged("situation_id"); }}
			}
			public bool ShouldSerializesituation_id() => __pbn__situation_id != null;
			public void Resetsituation_id() => __pbn__situation_id = null;
			
			uint? __pbn__order_status;
			[ProtoMember(3)]
			public uint order_status
			{
				get => __pbn__order_status ?? default;
				// order_status and current_bucket are plain uints whose meaning comes from the
				// code that uses them. Neither has a range check here.
				set { if (order_status != value) { __pbn__order_status = value; IsChanged = true; OnPropertyChanged("order_status"); }}
			}
			public bool ShouldSerializeorder_status() => __pbn__order_status != null;
			public void Resetorder_status() => __pbn__order_status = null;
			
			uint? __pbn__current_bucket;
			[ProtoMember(4)]
			public uint current_bucket
			{
				get => __pbn__current_bucket ?? default;
				set { if (current_bucket != value) { __pbn__current_bucket = value; IsChanged = true; OnPropertyChanged("current_bucket"); }}
			}
			public bool ShouldSerializecurrent_bucket() => __pbn__current_bucket != null;
			public void Resetcurrent_bucket() => __pbn__current_bucket = null;
			
			ulong[] bxg;
			[ProtoMember(5, DataFormat = DataFormat.FixedSize)]
			public ulong[] table_ids
			{
				get => bxg;
				// Equals on two arrays compares references. Assigning a new array with the same
				// contents still marks the order changed, and editing elements of the current
				// array in place raises nothing.
				set { if (!Equals(bxg, value)) { bxg = value; IsChanged = true; OnPropertyChanged("table_ids"); }}
			}
			
			/// <summary>
			/// Filled in place, either by deserialization or by callers, since the list has no
			/// setter.
			/// </summary>
			[ProtoMember(6)]
			public List<FoodAndDrink> sim_orders { get; }
			
			ulong? __pbn__assigned_waitstaff_id;
			[ProtoMember(7, DataFormat = DataFormat.FixedSize)]
			public ulong assigned_waitstaff_id
			{
				get => __pbn__assigned_waitstaff_id ?? default;
				set { if (assigned_waitstaff_id != value) { __pbn__assigned_waitstaff_id = value; IsChanged = true; OnPropertyChanged("assigned_waitstaff_id"); }}
			}
			public bool ShouldSerializeassigned_waitstaff_id() => __pbn__assigned_waitstaff_id != null;
			public void Resetassigned_waitstaff_id() => __pbn__assigned_waitstaff_id = null;
			
			ulong? __pbn__assigned_chef_id;
			[ProtoMember(8, DataFormat = DataFormat.FixedSize)]
			public ulong assigned_chef_id
			{
				get => __pbn__assigned_chef_id ?? default;
				set { if (assigned_chef_id != value) { __pbn__assigned_chef_id = value; IsChanged = true; OnPropertyChanged("assigned_chef_id"); }}
			}
			public bool ShouldSerializeassigned_chef_id() => __pbn__assigned_chef_id != null;
			public void Resetassigned_chef_id() => __pbn__assigned_chef_id = null;
			
			ulong? __pbn__serving_object_id;
			[ProtoMember(9, DataFormat = DataFormat.FixedSize)]
			public ulong serving_object_id
			{
				get => __pbn__serving_object_id ?? default;
				set { if (serving_object_id != value) { __pbn__serving_object_id = value; IsChanged = true; OnPropertyChanged("serving_object_id"); }}
			}
			public bool ShouldSerializeserving_object_id() => __pbn__serving_object_id != null;
			public void Resetserving_object_id() => __pbn__serving_object_id = null;
			
			bool? __pbn__is_complimentary;
			[ProtoMember(10)]
			public bool is_complimentary
			{
				get => __pbn__is_complimentary ?? default;
				// An unset flag and false both read as false. Setting false on an unset flag
				// leaves it unset, so it is not written, and it reads back as false.
				set { if (is_complimentary != value) { __pbn__is_complimentary = value; IsChanged = true; OnPropertyChanged("is_complimentary"); }}
			}
			public bool ShouldSerializeis_complimentary() => __pbn__is_complimentary != null;
			public void Resetis_complimentary() => __pbn__is_complimentary = null;
		}
	}

	/// <summary>
	/// One cleanup action: the objects, resource keys and state values it covers and a location,
	/// identified by guid.
	/// </summary>
	[ProtoContract]
	public class ZoneDirectorCleanupActionData : ViewModelBase, IExtensible
	{
		IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		public ZoneDirectorCleanupActionData()
		{
			resource_keys = new List<ResourceKey>();
			states = new List<StateComponentState>();
		}

		uint? __pbn__guid;
		/// <summary>
		/// DefaultValue(0u) matches the getter's fallback, so an unset guid and a guid of 0 read
		/// the same.
		/// </summary>
		[ProtoMember(1), DefaultValue(0u)]
		public uint guid
		{
			get => __pbn__guid ?? default;
			set { if (guid != value) { __pbn__guid = value; IsChanged = true; OnPropertyChanged("guid"); }}
		}
		public bool ShouldSerializeguid() => __pbn__guid != null;
		public void Resetguid() => __pbn__guid = null;
		
		ulong[] bxh;
		[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
		public ulong[] object_ids
		{
			get => bxh;
			// Like table_ids, this compares array references. The getter returns null until an
			// array is assigned or read, so readers must check for null.
			set { if (!Equals(bxh, value)) { bxh = value; IsChanged = true; OnPropertyChanged("object_ids"); }}
		}
		
		[ProtoMember(3)]
		public List<ResourceKey> resource_keys { get; }
		
		[ProtoMember(4)]
		public List<StateComponentState> states { get; }

		Network.Location _location;
		[ProtoMember(5)]
		public Network.Location location
		{
			get => _location;
			// Only assigning a different location runs this setter. Edits made through the
			// location object's own members do not pass through here.
			set { if (!Equals(_location, value)) { _location = value; IsChanged = true; OnPropertyChanged("location"); }}
		}
	}

	/// <summary>
	/// Saved situation ids that belong to one situation list, which is identified by
	/// situation_list_guid.
	/// </summary>
	[ProtoContract]
	public class ZoneDirectorSituationData : ViewModelBase, IExtensible
	{
		IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		uint? __pbn__situation_list_guid;
		[ProtoMember(1)]
		public uint situation_list_guid
		{
			get => __pbn__situation_list_guid ?? default;
			set { if (situation_list_guid != value) { __pbn__situation_list_guid = value; IsChanged = true; OnPropertyChanged("situation_list_guid"); }}
		}
		public bool ShouldSerializesituation_list_guid() => __pbn__situation_list_guid != null;
		public void Resetsituation_list_guid() => __pbn__situation_list_guid = null;
		
		ulong[] bxj;
		[ProtoMember(2)]
		public ulong[] situation_ids
		{
			get => bxj;
			// No DataFormat is given, so unlike the FixedSize id arrays above these ids are
			// written as varints.
			set { if (!Equals(bxj, value)) { bxj = value; IsChanged = true; OnPropertyChanged("situation_ids"); }}
		}
	}

	/// <summary>
	/// Same shape as ZoneDirectorSituationData, with an extra object_tag. Here the list guid is
	/// field 2 and the ids are field 3, so the two messages are not interchangeable on the wire.
	/// </summary>
	[ProtoContract]
	public class ObjectBasedSituationZoneDirectorData : ViewModelBase, IExtensible
	{
		IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		uint? __pbn__object_tag;
		[ProtoMember(1)]
		public uint object_tag
		{
			get => __pbn__object_tag ?? default;
			set { if (object_tag != value) { __pbn__object_tag = value; IsChanged = true; OnPropertyChanged("object_tag"); }}
		}
		public bool ShouldSerializeobject_tag() => __pbn__object_tag != null;
		public void Resetobject_tag() => __pbn__object_tag = null;
		
		uint? __pbn__situation_list_guid;
		[ProtoMember(2)]
		public uint situation_list_guid
		{
			get => __pbn__situation_list_guid ?? default;
			set { if (situation_list_guid != value) { __pbn__situation_list_guid = value; IsChanged = true; OnPropertyChanged("situation_list_guid"); }}
		}
		public bool ShouldSerializesituation_list_guid() => __pbn__situation_list_guid != null;
		public void Resetsituation_list_guid() => __pbn__situation_list_guid = null;
		
		ulong[] bxk;
		[ProtoMember(3)]
		public ulong[] situation_ids
		{
			get => bxk;
			set { if (!Equals(bxk, value)) { bxk = value; IsChanged = true; OnPropertyChanged("situation_ids"); }}
		}
	}

	/// <summary>
	/// Top-level saved state for one zone director. It holds its resource key, cleanup actions,
	/// situations, object-based situations, an optional block of raw custom bytes and optional
	/// restaurant data.
	/// </summary>
	[ProtoContract]
	public class ZoneDirectorData : ViewModelBase, IExtensible
	{
		IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// All three lists are created here. resource_key and restaurant_data stay null until they
		/// are assigned or deserialized.
		/// </summary>
		public ZoneDirectorData()
		{
			cleanup_actions = new List<ZoneDirectorCleanupActionData>();
			situations = new List<ZoneDirectorSituationData>();
			object_situations = new List<ObjectBasedSituationZoneDirectorData>();
		}

		ResourceKey _resource_key;
		[ProtoMember(1)]
		public ResourceKey resource_key
		{
			get => _resource_key;
			set { if (!Equals(_resource_key, value)) { _resource_key = value; IsChanged = true; OnPropertyChanged("resource_key"); }}
		}

		[ProtoMember(2)]
		public List<ZoneDirectorCleanupActionData> cleanup_actions { get; }
		
		[ProtoMember(3)]
		public List<ZoneDirectorSituationData> situations { get; }
		
		byte[] __pbn__custom_data;
		[ProtoMember(4)]
		public byte[] custom_data
		{
			get => __pbn__custom_data;
			// The check reads the property and compares array references. Passing the same array
			// again does nothing, and bytes changed inside it are not reported.
			set { if (!Equals(custom_data, value)) { __pbn__custom_data = value; IsChanged = true; OnPropertyChanged("custom_data"); }}
		}
		/// <summary>
		/// A null array is omitted from the output, while an empty array is still written as a
		/// zero-length field.
		/// </summary>
		public bool ShouldSerializecustom_data() => __pbn__custom_data != null;
		public void Resetcustom_data() => __pbn__custom_data = null;

		RestaurantZoneDirectorData _restaurant_data;
		[ProtoMember(5)]
		public RestaurantZoneDirectorData restaurant_data
		{
			get => _restaurant_data;
			// Whether an assignment counts as a change depends on how RestaurantZoneDirectorData
			// implements Equals. Changes made inside the nested object are tracked by that
			// object's own IsChanged.
			set { if (!Equals(_restaurant_data, value)) { _restaurant_data = value; IsChanged = true; OnPropertyChanged("restaurant_data"); }}
		}
		
		[ProtoMember(6)]
		public List<ObjectBasedSituationZoneDirectorData> object_situations { get; }
	}

	/// <summary>
	/// Carries venue data for one zone, identified by a fixed64 zone_id.
	/// </summary>
	[ProtoContract]
	public class VenueDataUpdate : ViewModelBase, IExtensible
	{
		IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		ulong? __pbn__zone_id;
		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong zone_id
		{
			get => __pbn__zone_id ?? default;
			// A zone_id of 0 assigned while unset is dropped. Because the field is FixedSize, a
			// written id always takes eight bytes.
			set { if (zone_id != value) { __pbn__zone_id = value; IsChanged = true; OnPropertyChanged("zone_id"); }}
		}
		public bool ShouldSerializezone_id() => __pbn__zone_id != null;
		public void Resetzone_id() => __pbn__zone_id = null;

		VenueData _venue_data;
		[ProtoMember(2)]
		public VenueData venue_data
		{
			get => _venue_data;
			set { if (!Equals(_venue_data, value)) { _venue_data = value; IsChanged = true; OnPropertyChanged("venue_data"); }}
		}
	}

	/// <summary>
	/// Business rules for a venue plus a signed rating offset.
	/// </summary>
	[ProtoContract]
	public class VenueBusinessData : ViewModelBase, IExtensible
	{
		IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		public VenueBusinessData()
		{
			business_rules = new List<BusinessRule>();
		}
		
		[ProtoMember(1)]
		public List<BusinessRule> business_rules { get; }
		
		int? __pbn__plex_rating_offset;
		[ProtoMember(2)]
		public int plex_rating_offset
		{
			get => __pbn__plex_rating_offset ?? default;
			// A signed varint field. A negative offset such as -1 is written as ten bytes, and an
			// offset of 0 set on an unset field is not written at all.
			set { if (plex_rating_offset != value) { __pbn__plex_rating_offset = value; IsChanged = true; OnPropertyChanged("plex_rating_offset"); }}
		}
		public bool ShouldSerializeplex_rating_offset() => __pbn__plex_rating_offset != null;
		public void Resetplex_rating_offset() => __pbn__plex_rating_offset = null;
	}
}
