/*
 * Stores one optional unsigned sim_minutes count as a protobuf-net message with change
 * notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class EventData_TimeInClubGathering : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private uint? __pbn__sim_minutes;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public uint sim_minutes
		{
			get => __pbn__sim_minutes ?? default;
			set
			{
				if (sim_minutes == value)
				{
					return;
				}
				__pbn__sim_minutes = value;
				IsChanged = true;
				OnPropertyChanged(nameof(sim_minutes));
			}
		}
		/// <summary>
		/// True once the setter has stored a value; because equal values are skipped, an unset
		/// field becomes present only on a nonzero value.
		/// </summary>
		public bool ShouldSerializesim_minutes() => __pbn__sim_minutes != null;
		public void Resetsim_minutes() => __pbn__sim_minutes = null;
	}
}
