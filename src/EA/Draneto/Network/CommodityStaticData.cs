/*
 * Holds a commodity's static display data as a protobuf message with change notification: three
 * optional icon slots, a localized name, a list of per-state icons and an optional threshold
 * index. The icon and name setters compare with object.Equals. Whether an equal but separate
 * instance counts as a change therefore depends on how IconInfo and LocalizedString define
 * equality.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class CommodityStaticData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		
		private uint commodityId;
		/// <summary>
		/// This id is required and written even when zero. It is a 32-bit varint, unlike the fixed
		/// 64-bit commodity_id in progress updates.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public uint commodity_id
		{
			get => commodityId;
			set
			{
				if (commodityId == value)
					return;
				
				commodityId = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		private IconInfo posIconInfo;
		[global::ProtoBuf.ProtoMember(2)]
		public IconInfo pos_icon_info
		{
			get => posIconInfo;
			set
			{
				if (object.Equals(posIconInfo, value))
					return;
				
				posIconInfo = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		private IconInfo neutralIconInfo;
		[global::ProtoBuf.ProtoMember(3)]
		public IconInfo neutral_icon_info
		{
			get => neutralIconInfo;
			set
			{
				if (object.Equals(neutralIconInfo, value))
					return;
				
				neutralIconInfo = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		private IconInfo negIconInfo;
		[global::ProtoBuf.ProtoMember(4)]
		public IconInfo neg_icon_info
		{
			get => negIconInfo;
			set
			{
				if (object.Equals(negIconInfo, value))
					return;
				
				negIconInfo = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Members are identified by tag, not by declaration order, so placing this tag-6 list
		/// before tag 5 changes nothing on the wire. The list is get-only and filled in place, and
		/// editing it sets no IsChanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6)]
		public List<IconInfo> commodity_states { get; } = new List<IconInfo>();

		private LocalizedString commodityName;
		[global::ProtoBuf.ProtoMember(5)]
		public LocalizedString commodity_name
		{
			get => commodityName;
			set
			{
				if (object.Equals(commodityName, value))
					return;
				
				commodityName = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		private uint? __pbn__threshold_index;
		[global::ProtoBuf.ProtoMember(7)]
		public uint threshold_index
		{
			get => __pbn__threshold_index ?? default;
			set
			{
				if (threshold_index == value)
					return;
				
				__pbn__threshold_index = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializethreshold_index() => __pbn__threshold_index != null;
		public void Resetthreshold_index() => __pbn__threshold_index = null;
	}
}
