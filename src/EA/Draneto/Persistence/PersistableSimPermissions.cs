/*
 * Holds an array of enabled permission ids and attaches it to PersistenceMaster.PersistableData as
 * extension field 21017 through the nested Extensions class.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class PersistableSimPermissions : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		/// <summary>
		/// Null until assigned, and the getter returns it as is, so callers can receive a null
		/// array.
		/// </summary>
		private ulong[] __pbn__enabled_permissions;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong[] enabled_permissions
		{
			get
			{
				return this.__pbn__enabled_permissions;
			}
			set
			{
				// Comparison is by reference, so only assigning a different array instance, or
				// null, counts as a change.
				if (object.Equals(this.__pbn__enabled_permissions, value))
				{
					return;
				}
				this.__pbn__enabled_permissions = value;
				IsChanged = true;
				OnPropertyChanged(nameof(enabled_permissions));
			}
		}
		public static class Extensions
		{
			public static PersistableSimPermissions Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				return obj == null ? null : Extensible.GetValue<PersistableSimPermissions>(obj, 21017);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableSimPermissions value)
			{
				Extensible.AppendValue(obj, 21017, value);
			}
		}
	}
}
