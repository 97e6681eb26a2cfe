/*
 * Persists the objects an owner holds as a list of ObjectPreference entries, carried as extension
 * field 21009 on PersistenceMaster.PersistableData.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Persistence {
	[ProtoContract]
	public class PersistableObjectOwnership : ViewModelBase, IExtensible {
		private IExtension? __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// Get-only and created at construction, so it is never null; reading adds entries into it,
		/// and an empty list writes nothing.
		/// </summary>
		[ProtoMember(1)]
		public List<ObjectPreference> owned_object {
			get;
		} = new();

		public static class Extensions {
			public static PersistableObjectOwnership? Getpersistable_data(PersistenceMaster.PersistableData? obj) => obj != null ? Extensible.GetValue<PersistableObjectOwnership>(obj, 21009) : null;
			public static void Setpersistable_data(PersistenceMaster.PersistableData? obj, PersistableObjectOwnership? value) => Extensible.AppendValue(obj, 21009, value);
		}
	}
}
