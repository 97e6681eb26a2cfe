/*
 * Persists a single channel id, attached to PersistenceMaster.PersistableData as extension field
 * 21010 through the nested Extensions helpers.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence {
	[ProtoContract]
	public class PersistableStereo : ViewModelBase, IExtensible {
		private IExtension? __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong? _channel;
		[ProtoMember(1)]
		public ulong channel { get => _channel.GetValueOrDefault(default); set => ChangeValue(ref _channel, value); }
		public bool ShouldSerializechannel() => _channel.HasValue;
		public void Resetchannel() => _channel = null;

		public static class Extensions {
			/// <summary>
			/// Getpersistable_data yields null both for a null obj and for data with no field
			/// 21010, so callers cannot tell those two cases apart from the result.
			/// </summary>
			public static PersistableStereo? Getpersistable_data(PersistenceMaster.PersistableData? obj) => obj != null ? Extensible.GetValue<PersistableStereo>(obj, 21010) : null;
			public static void Setpersistable_data(PersistenceMaster.PersistableData? obj, PersistableStereo? value) => Extensible.AppendValue(obj, 21010, value);
		}
	}
}
