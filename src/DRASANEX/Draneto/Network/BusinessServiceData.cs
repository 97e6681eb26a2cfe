/*
 * Groups business state for protobuf-net: owned and unowned tracker lists, per-business first-time
 * message records, and one timer value.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia;
using SolneNia.ViewModels;
#pragma warning disable CS1591

namespace DRASANEX.Draneto.Network
{
	[ProtoContract()]
	public class BusinessServiceData : ViewModelBase, IExtensible
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private IExtension __pbn__extensionData;

		private readonly List<BusinessTrackerData> __pbn__business_tracker_data = new List<BusinessTrackerData>();
		[ProtoMember(1)]
		public List<BusinessTrackerData> business_tracker_data => __pbn__business_tracker_data;

		/// <summary>
		/// Uses the same BusinessTrackerData type as tag 1; only the tag separates the two lists on
		/// the wire, and nothing here stops the same data appearing in both.
		/// </summary>
		private readonly List<BusinessTrackerData> __pbn__unowned_business_tracker_data = new List<BusinessTrackerData>();
		[ProtoMember(2)]
		public List<BusinessTrackerData> unowned_business_tracker_data => __pbn__unowned_business_tracker_data;

		/// <summary>
		/// Each entry carries a business type, but the list does not enforce one entry per type;
		/// duplicates are read and written as they are.
		/// </summary>
		private readonly List<FirstTimeMessages> __pbn__first_time_messages = new List<FirstTimeMessages>();
		[ProtoMember(3)]
		public List<FirstTimeMessages> first_time_messages => __pbn__first_time_messages;

		private ulong? __pbn__rental_unit_payout_timer;
		[global::ProtoBuf.ProtoMember(4)]
		public ulong rental_unit_payout_timer
		{
			get => __pbn__rental_unit_payout_timer ?? default(ulong);
			set { if ((rental_unit_payout_timer == value)) return; __pbn__rental_unit_payout_timer = value; IsChanged = true; OnPropertyChanged(nameof(rental_unit_payout_timer)); }
		}
		public bool ShouldSerializerental_unit_payout_timer() => __pbn__rental_unit_payout_timer != null;
		public void Resetrental_unit_payout_timer() => __pbn__rental_unit_payout_timer = null;

	}
}
