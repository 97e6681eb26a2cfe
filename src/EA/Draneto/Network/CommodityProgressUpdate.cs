/*
 * Describes one commodity's progress as a protobuf message that also raises change notifications.
 * The four required members use plain backing fields and are always written. The four optional
 * members sit in nullable fields: null is what ShouldSerialize reports, and each getter supplies a
 * default in its place. Every setter returns early when the new value equals the current getter
 * result; otherwise it stores the value, sets IsChanged and notifies. The Reset methods clear
 * presence without doing either.
 */
using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class CommodityProgressUpdate : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		
		private ulong commodityId;
		/// <summary>
		/// FixedSize writes the id as a fixed 8-byte value instead of a varint, and IsRequired
		/// makes it written even when it is zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize, IsRequired = true)]
		public ulong commodity_id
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

		private float currentValue;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public float current_value
		{
			get => currentValue;
			set
			{
				// With float equality NaN never equals itself, so assigning NaN again still counts
				// as a change every time.
				if (currentValue == value)
					return;
				
				currentValue = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		private float rateOfChange;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public float rate_of_change
		{
			get => rateOfChange;
			set
			{
				if (rateOfChange == value)
					return;
				
				rateOfChange = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		private uint commodityStateIndex;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public uint commodity_state_index
		{
			get => commodityStateIndex;
			set
			{
				if (commodityStateIndex == value)
					return;
				
				commodityStateIndex = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		private bool? __pbn__is_rate_change;
		[global::ProtoBuf.ProtoMember(5)]
		public bool is_rate_change
		{
			get => __pbn__is_rate_change ?? default;
			set
			{
				// The comparison uses the defaulted getter, so setting false on an unset flag
				// leaves it null and unwritten. Setting false after true stores false and marks
				// the flag present.
				if (is_rate_change == value)
					return;
				
				__pbn__is_rate_change = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializeis_rate_change() => __pbn__is_rate_change != null;
		public void Resetis_rate_change() => __pbn__is_rate_change = null;
		[global::ProtoBuf.ProtoContract()]
		public enum UpdateType
		{
			UPDATE = 0,
			REMOVE = 1
		}

		private UpdateType? __pbn__update_type;
		[global::ProtoBuf.ProtoMember(6)]
		[global::System.ComponentModel.DefaultValue(CommodityProgressUpdate.UpdateType.UPDATE)]
		public UpdateType update_type
		{
			// An unset type reads as UPDATE, which matches the DefaultValue attribute. Assigning
			// UPDATE while unset is skipped, so only a value that was actually changed gets
			// written.
			get => __pbn__update_type ?? UpdateType.UPDATE;
			set
			{
				if (update_type == value)
					return;
				
				__pbn__update_type = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializeupdate_type() => __pbn__update_type != null;
		public void Resetupdate_type() => __pbn__update_type = null;
		private uint? __pbn__adjusted_state_index;
		[global::ProtoBuf.ProtoMember(7)]
		public uint adjusted_state_index
		{
			get => __pbn__adjusted_state_index ?? default;
			set
			{
				if (adjusted_state_index == value)
					return;
				
				__pbn__adjusted_state_index = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializeadjusted_state_index() => __pbn__adjusted_state_index != null;
		public void Resetadjusted_state_index() => __pbn__adjusted_state_index = null;
		private bool? __pbn__affects_plumbob_color;
		[global::ProtoBuf.ProtoMember(8)]
		[global::System.ComponentModel.DefaultValue(true)]
		public bool affects_plumbob_color
		{
			// This optional flag defaults to true, unlike the others, so an absent field reads as
			// true. ShouldSerialize turns true only after false has been assigned at least once.
			get => __pbn__affects_plumbob_color ?? true;
			set
			{
				if (affects_plumbob_color == value)
					return;
				
				__pbn__affects_plumbob_color = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializeaffects_plumbob_color() => __pbn__affects_plumbob_color != null;
		public void Resetaffects_plumbob_color() => __pbn__affects_plumbob_color = null;
	}
}
