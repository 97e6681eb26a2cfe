/*
 * Records one unpaid bill, its amount, the zone and situation ids and the sim ids on the lot, as a
 * protobuf-net contract whose scalars are written only once assigned.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class LotUnpaidBillData : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	/// <summary>
	/// The amount is unsigned, so it cannot be negative; unset reads as 0.
	/// </summary>
	private uint? __pbn__money_amount;

	private ulong? __pbn__zone_id;

	private ulong? __pbn__situation_id;

	private ulong[] simIdsOnLot;

	[ProtoMember(1)]
	public uint money_amount
	{
		get
		{
			return __pbn__money_amount.GetValueOrDefault();
		}
		set
		{
			if (money_amount != value)
			{
				__pbn__money_amount = value;
				IsChanged = true;
				OnPropertyChanged("money_amount");
			}
		}
	}

	public bool ShouldSerializemoney_amount()
	{
		return __pbn__money_amount.HasValue;
	}

	/// <summary>
	/// Returns the amount to unset without marking the object changed or reporting it.
	/// </summary>
	public void Resetmoney_amount()
	{
		__pbn__money_amount = null;
	}

	/// <summary>
	/// Ids use fixed eight-byte encoding instead of a varint, as do situation_id and each element
	/// of sim_ids_on_lot.
	/// </summary>
	[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
	public ulong zone_id
	{
		get
		{
			return __pbn__zone_id.GetValueOrDefault();
		}
		set
		{
			if (zone_id != value)
			{
				__pbn__zone_id = value;
				IsChanged = true;
				OnPropertyChanged("zone_id");
			}
		}
	}

	public bool ShouldSerializezone_id()
	{
		return __pbn__zone_id.HasValue;
	}

	public void Resetzone_id()
	{
		__pbn__zone_id = null;
	}

	[ProtoMember(3, DataFormat = DataFormat.FixedSize)]
	public ulong situation_id
	{
		get
		{
			return __pbn__situation_id.GetValueOrDefault();
		}
		set
		{
			if (situation_id != value)
			{
				__pbn__situation_id = value;
				IsChanged = true;
				OnPropertyChanged("situation_id");
			}
		}
	}

	public bool ShouldSerializesituation_id()
	{
		return __pbn__situation_id.HasValue;
	}

	public void Resetsituation_id()
	{
		__pbn__situation_id = null;
	}

	[ProtoMember(4, DataFormat = DataFormat.FixedSize)]
	public ulong[] sim_ids_on_lot
	{
		get
		{
			return simIdsOnLot;
		}
		set
		{
			// The array is compared by reference: a new array with equal contents still marks the
			// object changed, and changing elements in place does not.
			if (!object.Equals(simIdsOnLot, value))
			{
				simIdsOnLot = value;
				IsChanged = true;
				OnPropertyChanged("sim_ids_on_lot");
			}
		}
	}


	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
