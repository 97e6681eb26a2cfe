/*
 * Carries commodity ids, change rates, image indexes and guids as four separate protobuf arrays on
 * a change-notifying view model. Nothing here ties their lengths together, and each array stays
 * null until it is assigned.
 */
using System;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class CommodityUpdate : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		
		private uint[] commodityIds;
		[global::ProtoBuf.ProtoMember(1)]
		public uint[] commodity_ids
		{
			get => commodityIds;
			set
			{
				// object.Equals compares arrays by reference. Assigning a new array with the same
				// contents counts as a change, while writing into the existing array's elements
				// sets no IsChanged and notifies nothing.
				if (object.Equals(commodityIds, value))
					return;
				
				commodityIds = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		private float[] changeRate;
		[global::ProtoBuf.ProtoMember(2)]
		public float[] change_rate
		{
			get => changeRate;
			set
			{
				if (object.Equals(changeRate, value))
					return;
				
				changeRate = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		private uint[] commodityImageIndex;
		[global::ProtoBuf.ProtoMember(3)]
		public uint[] commodity_image_index
		{
			get => commodityImageIndex;
			set
			{
				if (object.Equals(commodityImageIndex, value))
					return;
				
				commodityImageIndex = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		private ulong[] commodityGuids;
		[global::ProtoBuf.ProtoMember(4)]
		public ulong[] commodity_guids
		{
			get => commodityGuids;
			set
			{
				if (object.Equals(commodityGuids, value))
					return;
				
				commodityGuids = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}
	}
}
