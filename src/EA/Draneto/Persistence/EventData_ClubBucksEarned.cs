/*
 * Holds a single unsigned amount as a protobuf-net message that also notifies on change: the
 * setter sets IsChanged and calls OnPropertyChanged, and the nullable backing field records
 * whether a value was ever stored.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class EventData_ClubBucksEarned : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private uint? __pbn__amount;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public uint amount
		{
			get => __pbn__amount ?? default;
			set
			{
				if (amount == value)
				{
					return;
				}
				__pbn__amount = value;
				IsChanged = true;
				OnPropertyChanged(nameof(amount));
			}
		}
		public bool ShouldSerializeamount() => __pbn__amount != null;
		public void Resetamount() => __pbn__amount = null;
	}
}
