/*
 * Persists a list of ObjectPreference entries as extension field 21007 on
 * PersistenceMaster.PersistableData. It has the same shape as PersistableObjectOwnership but a
 * different field number, and that number is what keeps the two apart in the data.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Persistence {
	[ProtoContract]
	public class PersistableObjectPreferences : ViewModelBase, IExtensible {
		private IExtension? __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1)]
		public List<ObjectPreference> preferences {
			get;
		} = new();

		public static class Extensions {
			public static PersistableObjectPreferences? Getpersistable_data(PersistenceMaster.PersistableData? obj) => obj != null ? Extensible.GetValue<PersistableObjectPreferences>(obj, 21007) : null;
			public static void Setpersistable_data(PersistenceMaster.PersistableData? obj, PersistableObjectPreferences? value) => Extensible.AppendValue(obj, 21007, value);
		}
	}
}
