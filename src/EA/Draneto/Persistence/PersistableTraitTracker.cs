/*
 * Holds trait ids and a list of GameplayObjectPreference entries, attached to
 * PersistenceMaster.PersistableData as extension field 21018 through the nested Extensions class.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class PersistableTraitTracker : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong[] __pbn__trait_ids;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong[] trait_ids
		{
			get
			{
				return this.__pbn__trait_ids;
			}
			set
			{
				if (object.Equals(this.__pbn__trait_ids, value))
				{
					return;
				}
				this.__pbn__trait_ids = value;
				IsChanged = true;
				OnPropertyChanged(nameof(trait_ids));
			}
		}

		/// <summary>
		/// The list is get-only and created empty, so it is never null; adding or removing entries
		/// does not set IsChanged or raise a notification.
		/// </summary>
		[ProtoMember(2)]
		public List<GameplayObjectPreference> gameplay_object_preference_map { get; } = new List<GameplayObjectPreference>();
		public static class Extensions
		{
			public static PersistableTraitTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				// A null obj yields null without reading anything.
				return obj == null ? null : Extensible.GetValue<PersistableTraitTracker>(obj, 21018);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableTraitTracker value)
			{
				Extensible.AppendValue(obj, 21018, value);
			}
		}
	}
}
