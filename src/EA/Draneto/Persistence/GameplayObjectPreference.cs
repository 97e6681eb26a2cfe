/*
 * Pairs two unsigned 64-bit values, an id and a type, as one protobuf-net message, and
 * PersistableTraitTracker keeps a list of these. Each field is optional on its own: its nullable
 * backing field marks presence, its getter reads 0 when absent, and its ShouldSerialize method
 * lets protobuf-net skip it.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class GameplayObjectPreference : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__gameplay_object_preference_id;
		private ulong? __pbn__gameplay_object_preference_type;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong gameplay_object_preference_id
		{
			get => __pbn__gameplay_object_preference_id ?? default;
			set
			{
				// Equal values return early, so a no-op assignment neither sets IsChanged nor
				// raises a notification.
				if (gameplay_object_preference_id == value)
				{
					return;
				}
				__pbn__gameplay_object_preference_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(gameplay_object_preference_id));
			}
		}
		public bool ShouldSerializegameplay_object_preference_id() => __pbn__gameplay_object_preference_id != null;
		public void Resetgameplay_object_preference_id() => __pbn__gameplay_object_preference_id = null;

		[ProtoMember(2)]
		public ulong gameplay_object_preference_type
		{
			get => __pbn__gameplay_object_preference_type ?? default;
			set
			{
				if (gameplay_object_preference_type == value)
				{
					return;
				}
				__pbn__gameplay_object_preference_type = value;
				IsChanged = true;
				OnPropertyChanged(nameof(gameplay_object_preference_type));
			}
		}
		public bool ShouldSerializegameplay_object_preference_type() => __pbn__gameplay_object_preference_type != null;
		/// <summary>
		/// Resetting makes the field absent again without setting IsChanged or calling
		/// OnPropertyChanged, so observers are not told.
		/// </summary>
		public void Resetgameplay_object_preference_type() => __pbn__gameplay_object_preference_type = null;
	}
}
