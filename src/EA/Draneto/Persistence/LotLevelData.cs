/*
 * Holds the commodity tracker for one level of a lot, identified by level_index, as a protobuf-net
 * contract entry.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class LotLevelData : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	private PersistableCommodityTracker commodityTracker;

	private int? __pbn__level_index;

	[ProtoMember(1)]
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

	[ProtoMember(2)]
	public int level_index
	{
		get
		{
			return __pbn__level_index.GetValueOrDefault();
		}
		set
		{
			// An unset index reads as 0, like a stored 0; only ShouldSerializelevel_index tells
			// them apart, and assigning 0 to an unset object stores nothing, so the index stays
			// off the wire.
			if (level_index != value)
			{
				__pbn__level_index = value;
				IsChanged = true;
				OnPropertyChanged("level_index");
			}
		}
	}

	public bool ShouldSerializelevel_index()
	{
		return __pbn__level_index.HasValue;
	}

	public void Resetlevel_index()
	{
		__pbn__level_index = null;
	}


	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
