/*
 * Defines protobuf-net contracts for a per-region record and for a service root that holds a list
 * of those records. Setters set IsChanged and raise a property-change notification only when the
 * value differs. region_id keeps its presence in a nullable field, so an unset id is skipped on
 * write and reads as 0.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class PersistableRegionData : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__region_id;
		private PersistableCommodityTracker commodityTracker;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong region_id
		{
			get
			{
				return __pbn__region_id.GetValueOrDefault();
			}
			set
			{
				if (region_id != value)
				{
					__pbn__region_id = value;
					IsChanged = true;
					OnPropertyChanged("region_id");
				}
			}
		}

		public bool ShouldSerializeregion_id()
		{
			return __pbn__region_id.HasValue;
		}

		public void Resetregion_id()
		{
			__pbn__region_id = null;
		}

		[ProtoMember(2)]
		public PersistableCommodityTracker commodity_tracker
		{
			get
			{
				return commodityTracker;
			}
			set
			{
				// object.Equals uses the tracker's own Equals override if it has one, and
				// otherwise compares references. Assigning null counts as a change only when a
				// tracker was set.
				if (!object.Equals(commodityTracker, value))
				{
					commodityTracker = value;
					IsChanged = true;
					OnPropertyChanged("commodity_tracker");
				}
			}
		}
	}

	[ProtoContract]
	public class PersistableRegionService : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		[ProtoMember(1)]
		public List<PersistableRegionData> region_data { get; } = new List<PersistableRegionData>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
