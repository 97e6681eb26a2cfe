/*
 * Holds one zone's saved gameplay state as a protobuf-net contract: game time and clock speed
 * mode, household, venue-type and travel-group ids recorded on save, nested situation, venue, bed,
 * tracker and service records, a curfew setting, and lists of curfew entries, architectural
 * statistics and lot level data. Scalars sit in nullable fields, so a value never assigned is told
 * apart from one set to its default, and the ShouldSerialize methods let the serializer write only
 * assigned ones. Every setter that changes a value marks the object changed and reports the
 * property name; the three list members have no setter.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class GameplayZoneData : ViewModelBase, IExtensible
{
	/// <summary>
	/// Holds fields read from the stream that this contract does not map; it starts null and is
	/// passed by reference in GetExtensionObject so the library helper can create it on demand.
	/// </summary>
	private IExtension __pbn__extensionData;

	/// <summary>
	/// Null means never set; game_time maps null to 0, and ShouldSerializegame_time keeps it off
	/// the wire.
	/// </summary>
	private ulong? __pbn__game_time;

	private uint? __pbn__clock_speed_mode;

	private AllSituationData situationsData;

	private VenueData venueData;

	private ulong? __pbn__active_household_id_on_save;

	private ulong? __pbn__lot_owner_household_id_on_save;

	private ulong? __pbn__venue_type_id_on_save;

	private ZoneBedInfoData bedInfoData;

	private PersistableCommodityTracker commodityTracker;

	private PersistableStatisticsTracker statisticsTracker;

	private PersistableSkillTracker skillTracker;

	private ulong? __pbn__active_travel_group_id_on_save;

	private EnsembleServiceData ensembleServiceData;

	private PersistableRankedStatisticTracker rankedStatisticTracker;

	private int? __pbn__curfew_setting;

	private HiddenSimServiceData hiddenSimServiceData;

	[ProtoMember(1)]
	public ulong game_time
	{
		get
		{
			return __pbn__game_time.GetValueOrDefault();
		}
		set
		{
			// Compares with the getter's result, not the field, so on an unset object an assigned
			// 0 equals the reported 0 and nothing is stored; the field stays null and is still not
			// written. Assigning 7 stores 7, marks the object changed and reports "game_time".
			if (game_time != value)
			{
				__pbn__game_time = value;
				IsChanged = true;
				OnPropertyChanged("game_time");
			}
		}
	}

	/// <summary>
	/// protobuf-net finds this by name: field 1 is written only once a value is stored, even if
	/// that value is 0.
	/// </summary>
	public bool ShouldSerializegame_time()
	{
		return __pbn__game_time.HasValue;
	}

	/// <summary>
	/// Clears back to unset, so the getter returns 0 and the field is skipped on save; unlike the
	/// setter it neither sets IsChanged nor reports a change.
	/// </summary>
	public void Resetgame_time()
	{
		__pbn__game_time = null;
	}

	[ProtoMember(2)]
	public uint clock_speed_mode
	{
		get
		{
			return __pbn__clock_speed_mode.GetValueOrDefault();
		}
		set
		{
			if (clock_speed_mode != value)
			{
				__pbn__clock_speed_mode = value;
				IsChanged = true;
				OnPropertyChanged("clock_speed_mode");
			}
		}
	}

	public bool ShouldSerializeclock_speed_mode()
	{
		return __pbn__clock_speed_mode.HasValue;
	}

	public void Resetclock_speed_mode()
	{
		__pbn__clock_speed_mode = null;
	}

	[ProtoMember(3)]
	public AllSituationData situations_data
	{
		get
		{
			return situationsData;
		}
		set
		{
			// Reference members use object.Equals, so assigning the same instance, or null over
			// null, does nothing; they have no ShouldSerialize method, and a null one is not
			// written.
			if (!object.Equals(situationsData, value))
			{
				situationsData = value;
				IsChanged = true;
				OnPropertyChanged("situations_data");
			}
		}
	}

	[ProtoMember(4)]
	public VenueData venue_data
	{
		get
		{
			return venueData;
		}
		set
		{
			if (!object.Equals(venueData, value))
			{
				venueData = value;
				IsChanged = true;
				OnPropertyChanged("venue_data");
			}
		}
	}

	/// <summary>
	/// FixedSize writes the id as eight fixed bytes instead of a varint, whatever its value; fields
	/// 6, 7 and 12 do the same.
	/// </summary>
	[ProtoMember(5, DataFormat = DataFormat.FixedSize)]
	public ulong active_household_id_on_save
	{
		get
		{
			return __pbn__active_household_id_on_save.GetValueOrDefault();
		}
		set
		{
			if (active_household_id_on_save != value)
			{
				__pbn__active_household_id_on_save = value;
				IsChanged = true;
				OnPropertyChanged("active_household_id_on_save");
			}
		}
	}

	public bool ShouldSerializeactive_household_id_on_save()
	{
		return __pbn__active_household_id_on_save.HasValue;
	}

	public void Resetactive_household_id_on_save()
	{
		__pbn__active_household_id_on_save = null;
	}

	[ProtoMember(6, DataFormat = DataFormat.FixedSize)]
	public ulong lot_owner_household_id_on_save
	{
		get
		{
			return __pbn__lot_owner_household_id_on_save.GetValueOrDefault();
		}
		set
		{
			if (lot_owner_household_id_on_save != value)
			{
				__pbn__lot_owner_household_id_on_save = value;
				IsChanged = true;
				OnPropertyChanged("lot_owner_household_id_on_save");
			}
		}
	}

	public bool ShouldSerializelot_owner_household_id_on_save()
	{
		return __pbn__lot_owner_household_id_on_save.HasValue;
	}

	public void Resetlot_owner_household_id_on_save()
	{
		__pbn__lot_owner_household_id_on_save = null;
	}

	[ProtoMember(7, DataFormat = DataFormat.FixedSize)]
	public ulong venue_type_id_on_save
	{
		get
		{
			return __pbn__venue_type_id_on_save.GetValueOrDefault();
		}
		set
		{
			if (venue_type_id_on_save != value)
			{
				__pbn__venue_type_id_on_save = value;
				IsChanged = true;
				OnPropertyChanged("venue_type_id_on_save");
			}
		}
	}

	public bool ShouldSerializevenue_type_id_on_save()
	{
		return __pbn__venue_type_id_on_save.HasValue;
	}

	public void Resetvenue_type_id_on_save()
	{
		__pbn__venue_type_id_on_save = null;
	}

	[ProtoMember(8)]
	public ZoneBedInfoData bed_info_data
	{
		get
		{
			return bedInfoData;
		}
		set
		{
			if (!object.Equals(bedInfoData, value))
			{
				bedInfoData = value;
				IsChanged = true;
				OnPropertyChanged("bed_info_data");
			}
		}
	}

	[ProtoMember(9)]
	public PersistableCommodityTracker commodity_tracker
	{
		get
		{
			return commodityTracker;
		}
		set
		{
			if (!object.Equals(commodityTracker, value))
			{
				commodityTracker = value;
				IsChanged = true;
				OnPropertyChanged("commodity_tracker");
			}
		}
	}

	[ProtoMember(10)]
	public PersistableStatisticsTracker statistics_tracker
	{
		get
		{
			return statisticsTracker;
		}
		set
		{
			if (!object.Equals(statisticsTracker, value))
			{
				statisticsTracker = value;
				IsChanged = true;
				OnPropertyChanged("statistics_tracker");
			}
		}
	}

	[ProtoMember(11)]
	public PersistableSkillTracker skill_tracker
	{
		get
		{
			return skillTracker;
		}
		set
		{
			if (!object.Equals(skillTracker, value))
			{
				skillTracker = value;
				IsChanged = true;
				OnPropertyChanged("skill_tracker");
			}
		}
	}

	[ProtoMember(12, DataFormat = DataFormat.FixedSize)]
	public ulong active_travel_group_id_on_save
	{
		get
		{
			return __pbn__active_travel_group_id_on_save.GetValueOrDefault();
		}
		set
		{
			if (active_travel_group_id_on_save != value)
			{
				__pbn__active_travel_group_id_on_save = value;
				IsChanged = true;
				OnPropertyChanged("active_travel_group_id_on_save");
			}
		}
	}

	public bool ShouldSerializeactive_travel_group_id_on_save()
	{
		return __pbn__active_travel_group_id_on_save.HasValue;
	}

	public void Resetactive_travel_group_id_on_save()
	{
		__pbn__active_travel_group_id_on_save = null;
	}

	[ProtoMember(13)]
	public EnsembleServiceData ensemble_service_data
	{
		get
		{
			return ensembleServiceData;
		}
		set
		{
			if (!object.Equals(ensembleServiceData, value))
			{
				ensembleServiceData = value;
				IsChanged = true;
				OnPropertyChanged("ensemble_service_data");
			}
		}
	}

	[ProtoMember(14)]
	public PersistableRankedStatisticTracker ranked_statistic_tracker
	{
		get
		{
			return rankedStatisticTracker;
		}
		set
		{
			if (!object.Equals(rankedStatisticTracker, value))
			{
				rankedStatisticTracker = value;
				IsChanged = true;
				OnPropertyChanged("ranked_statistic_tracker");
			}
		}
	}

	[ProtoMember(15)]
	[DefaultValue(-1)]
	public int curfew_setting
	{
		get
		{
			int? num = __pbn__curfew_setting;
			// Unset reads as -1, matching DefaultValue(-1), so assigning -1 to an unset object
			// stores nothing, while assigning 0 stores 0 and makes ShouldSerializecurfew_setting
			// true.
			if (!num.HasValue)
			{
				return -1;
			}
			return num.GetValueOrDefault();
		}
		set
		{
			if (curfew_setting != value)
			{
				__pbn__curfew_setting = value;
				IsChanged = true;
				OnPropertyChanged("curfew_setting");
			}
		}
	}

	public bool ShouldSerializecurfew_setting()
	{
		return __pbn__curfew_setting.HasValue;
	}

	public void Resetcurfew_setting()
	{
		__pbn__curfew_setting = null;
	}

	[ProtoMember(16)]
	public HiddenSimServiceData hidden_sim_service_data
	{
		get
		{
			return hiddenSimServiceData;
		}
		set
		{
			if (!object.Equals(hiddenSimServiceData, value))
			{
				hiddenSimServiceData = value;
				IsChanged = true;
				OnPropertyChanged("hidden_sim_service_data");
			}
		}
	}

	/// <summary>
	/// Get-only and created empty with the object, so it is never null and the deserializer adds to
	/// this instance; adding or removing entries does not set IsChanged or report a change.
	/// </summary>
	[ProtoMember(17)]
	public List<ZoneCurfewData> curfew_settings { get; } = new List<ZoneCurfewData>();


	/// <summary>
	/// Like field 17, its contents can change without the object being marked changed.
	/// </summary>
	[ProtoMember(18)]
	public List<Statistic> architectural_statistics { get; } = new List<Statistic>();


	[ProtoMember(19)]
	public List<LotLevelData> lot_level_data { get; } = new List<LotLevelData>();


	/// <summary>
	/// Passes the backing field by reference so the library helper can create and store the
	/// extension when createIfMissing is true, and otherwise return what is there, possibly null.
	/// </summary>
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
