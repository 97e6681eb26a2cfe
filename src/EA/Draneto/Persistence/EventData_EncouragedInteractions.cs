/*
 * Wraps one unsigned count, interactions_started, as a protobuf-net message with change
 * notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class EventData_EncouragedInteractions : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private uint? __pbn__interactions_started;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public uint interactions_started
		{
			get => __pbn__interactions_started ?? default;
			set
			{
				// The check compares against the getter, so assigning 0 to an unset field returns
				// here; presence is not recorded and ShouldSerializeinteractions_started keeps
				// returning false.
				if (interactions_started == value)
				{
					return;
				}
				__pbn__interactions_started = value;
				IsChanged = true;
				OnPropertyChanged(nameof(interactions_started));
			}
		}
		public bool ShouldSerializeinteractions_started() => __pbn__interactions_started != null;
		public void Resetinteractions_started() => __pbn__interactions_started = null;
	}
}
