/*
 * Links a tag number to an object id as a protobuf-net message; both PersistableObjectOwnership
 * and PersistableObjectPreferences keep lists of these.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence {
	[ProtoContract]
	public class ObjectPreference : ViewModelBase, IExtensible {
		private IExtension? __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private uint? _tag;
		[ProtoMember(1)]
		public uint tag { get => _tag.GetValueOrDefault(default); set => ChangeValue(ref _tag, value); }
		/// <summary>
		/// Each field is written only once set, so an entry whose tag was never set reads back with
		/// tag 0, the same as one set to 0.
		/// </summary>
		public bool ShouldSerializetag() => _tag.HasValue;
		public void Resettag() => _tag = null;

		private ulong? _object_id;
		[ProtoMember(2)]
		public ulong object_id { get => _object_id.GetValueOrDefault(default); set => ChangeValue(ref _object_id, value); }
		public bool ShouldSerializeobject_id() => _object_id.HasValue;
		public void Resetobject_id() => _object_id = null;
	}
}
