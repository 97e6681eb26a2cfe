/*
 * Describes the progress of one ranked statistic as a protobuf message with change notification:
 * an id, a change rate, a rank, the current rank points and a rank-change flag, all optional. Each
 * value sits in a nullable field. The getter falls back to zero or false, ShouldSerialize reports
 * whether the field was stored, and Reset clears it without setting IsChanged or notifying.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class RankedStatisticProgressUpdate : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		
		private ulong? __pbn__stat_id;
		/// <summary>
		/// FixedSize writes the id as a fixed 8-byte value, unlike the varint stat_id in
		/// RankedStatisticRankChangedUpdate.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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
		private float? __pbn__change_rate;
		[global::ProtoBuf.ProtoMember(2)]
		public float change_rate
		{
			get => __pbn__change_rate ?? default;
			set
			{
				// Under float comparison NaN never equals the current value, so it is always
				// stored and notified. -0.0 equals 0, so on an unset rate it is skipped.
				if (change_rate == value)
					return;
				
				__pbn__change_rate = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializechange_rate() => __pbn__change_rate != null;
		public void Resetchange_rate() => __pbn__change_rate = null;
		private uint? __pbn__rank;
		[global::ProtoBuf.ProtoMember(3)]
		public uint rank
		{
			get => __pbn__rank ?? default;
			set
			{
				if (rank == value)
					return;
				
				__pbn__rank = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializerank() => __pbn__rank != null;
		public void Resetrank() => __pbn__rank = null;
		private uint? __pbn__curr_rank_points;
		[global::ProtoBuf.ProtoMember(4)]
		public uint curr_rank_points
		{
			get => __pbn__curr_rank_points ?? default;
			set
			{
				if (curr_rank_points == value)
					return;
				
				__pbn__curr_rank_points = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializecurr_rank_points() => __pbn__curr_rank_points != null;
		public void Resetcurr_rank_points() => __pbn__curr_rank_points = null;
		private bool? __pbn__is_rank_change;
		[global::ProtoBuf.ProtoMember(5)]
		public bool is_rank_change
		{
			get => __pbn__is_rank_change ?? default;
			set
			{
				// The defaulted comparison skips setting false on an unset flag, so the flag stays
				// out of the output unless true was assigned first.
				if (is_rank_change == value)
					return;
				
				__pbn__is_rank_change = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializeis_rank_change() => __pbn__is_rank_change != null;
		public void Resetis_rank_change() => __pbn__is_rank_change = null;
	}
}
