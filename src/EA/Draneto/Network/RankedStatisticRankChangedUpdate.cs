/*
 * Reports a ranked statistic moving from one rank to another as a protobuf message with change
 * notification. It carries the stat id and both ranks as optional values. Presence lives in
 * nullable fields, so a getter result of 0 does not show whether the field is present;
 * ShouldSerialize does.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class RankedStatisticRankChangedUpdate : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		
		private ulong? __pbn__stat_id;
		[global::ProtoBuf.ProtoMember(1)]
		public ulong stat_id
		{
			get => __pbn__stat_id ?? default;
			set
			{
				if (stat_id == value)
					return;
				
				__pbn__stat_id = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializestat_id() => __pbn__stat_id != null;
		public void Resetstat_id() => __pbn__stat_id = null;
		private uint? __pbn__previous_rank;
		[global::ProtoBuf.ProtoMember(2)]
		public uint previous_rank
		{
			get => __pbn__previous_rank ?? default;
			set
			{
				// Setting 0 on an unset rank is skipped. Setting 0 after, say, 3 stores 0 and
				// keeps the field present, so previous_rank can then be written as 0.
				if (previous_rank == value)
					return;
				
				__pbn__previous_rank = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializeprevious_rank() => __pbn__previous_rank != null;
		public void Resetprevious_rank() => __pbn__previous_rank = null;
		private uint? __pbn__current_rank;
		[global::ProtoBuf.ProtoMember(3)]
		public uint current_rank
		{
			get => __pbn__current_rank ?? default;
			set
			{
				if (current_rank == value)
					return;
				
				__pbn__current_rank = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializecurrent_rank() => __pbn__current_rank != null;
		public void Resetcurrent_rank() => __pbn__current_rank = null;
	}
}
