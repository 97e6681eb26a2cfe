/*
 * Describes decorations for one lot zone: a required zone id, optional holiday and preset ids, and
 * three optional fade timing floats. Each optional field keeps a nullable store, so protobuf-net
 * writes it only after a value differing from its current reading is set. Reset returns a field to
 * unset without change notification. All three ids use fixed 8-byte encoding on the wire.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetLotDecorations : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong _zone_id;

	private ulong? __pbn__holiday_id;

	private ulong? __pbn__preset_id;

	private float? __pbn__fade_in_time;

	private float? __pbn__fade_in_delay;

	private float? __pbn__fade_in_delay_variation;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Both FixedSize and IsRequired apply, so the id is written every time as a fixed 8-byte
	/// value, even when it is 0.
	/// </summary>
	[ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
	public ulong zone_id
	{
		get
		{
			return _zone_id;
		}
		set
		{
			if (_zone_id != value)
			{
				_zone_id = value;
				IsChanged = true;
				OnPropertyChanged("zone_id");
			}
		}
	}

	[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
	public ulong holiday_id
	{
		get
		{
			return __pbn__holiday_id.GetValueOrDefault();
		}
		set
		{
			if (holiday_id != value)
			{
				__pbn__holiday_id = value;
				IsChanged = true;
				OnPropertyChanged("holiday_id");
			}
		}
	}

	public bool ShouldSerializeholiday_id()
	{
		return __pbn__holiday_id.HasValue;
	}

	public void Resetholiday_id()
	{
		__pbn__holiday_id = null;
	}

	[ProtoMember(3, DataFormat = DataFormat.FixedSize)]
	public ulong preset_id
	{
		get
		{
			return __pbn__preset_id.GetValueOrDefault();
		}
		set
		{
			if (preset_id != value)
			{
				__pbn__preset_id = value;
				IsChanged = true;
				OnPropertyChanged("preset_id");
			}
		}
	}

	public bool ShouldSerializepreset_id()
	{
		return __pbn__preset_id.HasValue;
	}

	public void Resetpreset_id()
	{
		__pbn__preset_id = null;
	}

	[ProtoMember(4)]
	public float fade_in_time
	{
		get
		{
			return __pbn__fade_in_time.GetValueOrDefault();
		}
		set
		{
			// Compared with the getter, so assigning 0 to an unset time leaves it unset. NaN never
			// equals the current reading, so each NaN assignment stores NaN and counts as a
			// change.
			if (fade_in_time != value)
			{
				__pbn__fade_in_time = value;
				IsChanged = true;
				OnPropertyChanged("fade_in_time");
			}
		}
	}

	public bool ShouldSerializefade_in_time()
	{
		return __pbn__fade_in_time.HasValue;
	}

	public void Resetfade_in_time()
	{
		__pbn__fade_in_time = null;
	}

	[ProtoMember(5)]
	public float fade_in_delay
	{
		get
		{
			return __pbn__fade_in_delay.GetValueOrDefault();
		}
		set
		{
			if (fade_in_delay != value)
			{
				__pbn__fade_in_delay = value;
				IsChanged = true;
				OnPropertyChanged("fade_in_delay");
			}
		}
	}

	public bool ShouldSerializefade_in_delay()
	{
		return __pbn__fade_in_delay.HasValue;
	}

	public void Resetfade_in_delay()
	{
		__pbn__fade_in_delay = null;
	}

	/// <summary>
	/// As with the other fade values, 0 and unset read the same; only
	/// ShouldSerializefade_in_delay_variation tells them apart.
	/// </summary>
	[ProtoMember(6)]
	public float fade_in_delay_variation
	{
		get
		{
			return __pbn__fade_in_delay_variation.GetValueOrDefault();
		}
		set
		{
			if (fade_in_delay_variation != value)
			{
				__pbn__fade_in_delay_variation = value;
				IsChanged = true;
				OnPropertyChanged("fade_in_delay_variation");
			}
		}
	}

	public bool ShouldSerializefade_in_delay_variation()
	{
		return __pbn__fade_in_delay_variation.HasValue;
	}

	public void Resetfade_in_delay_variation()
	{
		__pbn__fade_in_delay_variation = null;
	}
}
