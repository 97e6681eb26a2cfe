/*
 * Summarises a zone's sleeping capacity as a protobuf-net contract: a bed count, whether double
 * and kid beds exist, a count of alternative sleeping spots and a count of university roommate
 * beds. Each value sits in a nullable field that reads as 0 or false when unset and is written
 * only after it has been stored, and each changing setter marks the object changed and reports the
 * property name.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class ZoneBedInfoData : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	/// <summary>
	/// The counts are unsigned, so none can go below 0.
	/// </summary>
	private uint? __pbn__num_beds;

	private bool? __pbn__double_bed_exist;

	private bool? __pbn__kid_bed_exist;

	private uint? __pbn__alternative_sleeping_spots;

	private uint? __pbn__university_roommate_beds;

	[ProtoMember(1)]
	public uint num_beds
	{
		get
		{
			return __pbn__num_beds.GetValueOrDefault();
		}
		set
		{
			// Assigning 0 to an unset object matches the getter's 0 and stores nothing; assigning
			// 3 stores 3 and makes ShouldSerializenum_beds true.
			if (num_beds != value)
			{
				__pbn__num_beds = value;
				IsChanged = true;
				OnPropertyChanged("num_beds");
			}
		}
	}

	public bool ShouldSerializenum_beds()
	{
		return __pbn__num_beds.HasValue;
	}

	public void Resetnum_beds()
	{
		__pbn__num_beds = null;
	}

	[ProtoMember(2)]
	public bool double_bed_exist
	{
		get
		{
			return __pbn__double_bed_exist.GetValueOrDefault();
		}
		set
		{
			// A flag never set reads false, so only a stored value, true or a later false, is
			// written.
			if (double_bed_exist != value)
			{
				__pbn__double_bed_exist = value;
				IsChanged = true;
				OnPropertyChanged("double_bed_exist");
			}
		}
	}

	public bool ShouldSerializedouble_bed_exist()
	{
		return __pbn__double_bed_exist.HasValue;
	}

	public void Resetdouble_bed_exist()
	{
		__pbn__double_bed_exist = null;
	}

	[ProtoMember(3)]
	public bool kid_bed_exist
	{
		get
		{
			return __pbn__kid_bed_exist.GetValueOrDefault();
		}
		set
		{
			if (kid_bed_exist != value)
			{
				__pbn__kid_bed_exist = value;
				IsChanged = true;
				OnPropertyChanged("kid_bed_exist");
			}
		}
	}

	public bool ShouldSerializekid_bed_exist()
	{
		return __pbn__kid_bed_exist.HasValue;
	}

	public void Resetkid_bed_exist()
	{
		__pbn__kid_bed_exist = null;
	}

	[ProtoMember(4)]
	public uint alternative_sleeping_spots
	{
		get
		{
			return __pbn__alternative_sleeping_spots.GetValueOrDefault();
		}
		set
		{
			if (alternative_sleeping_spots != value)
			{
				__pbn__alternative_sleeping_spots = value;
				IsChanged = true;
				OnPropertyChanged("alternative_sleeping_spots");
			}
		}
	}

	public bool ShouldSerializealternative_sleeping_spots()
	{
		return __pbn__alternative_sleeping_spots.HasValue;
	}

	/// <summary>
	/// Returns the count to unset without setting IsChanged, so a caller watching that flag will
	/// not see it.
	/// </summary>
	public void Resetalternative_sleeping_spots()
	{
		__pbn__alternative_sleeping_spots = null;
	}

	[ProtoMember(5)]
	public uint university_roommate_beds
	{
		get
		{
			return __pbn__university_roommate_beds.GetValueOrDefault();
		}
		set
		{
			if (university_roommate_beds != value)
			{
				__pbn__university_roommate_beds = value;
				IsChanged = true;
				OnPropertyChanged("university_roommate_beds");
			}
		}
	}

	public bool ShouldSerializeuniversity_roommate_beds()
	{
		return __pbn__university_roommate_beds.HasValue;
	}

	public void Resetuniversity_roommate_beds()
	{
		__pbn__university_roommate_beds = null;
	}


	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
