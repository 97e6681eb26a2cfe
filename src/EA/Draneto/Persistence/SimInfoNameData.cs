/*
 * Stores a sim's name details (first and last name, gender, a full name key and age flags) as a
 * protobuf-net message; CraftingProcess holds one as crafter_info.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.ComponentModel;

namespace EA.Draneto.Persistence {
	[ProtoContract]
	public class SimInfoNameData : ViewModelBase, IExtensible {
		private IExtension? __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private string? _first_name;
		/// <summary>
		/// Unset names read as "" but are left out of the output, while a name set to "" is still
		/// written, because ShouldSerializefirst_name tests for null rather than empty; last_name
		/// follows the same rule.
		/// </summary>
		[ProtoMember(1)]
		[DefaultValue("")]
		public string first_name { get => _first_name ?? ""; set => ChangeValue(ref _first_name, value); }
		public bool ShouldSerializefirst_name() => _first_name != null;
		public void Resetfirst_name() => _first_name = null;

		private string? _last_name;
		[ProtoMember(2)]
		[DefaultValue("")]
		public string last_name { get => _last_name ?? ""; set => ChangeValue(ref _last_name, value); }
		public bool ShouldSerializelast_name() => _last_name != null;
		public void Resetlast_name() => _last_name = null;

		private uint? _gender;
		[ProtoMember(3)]
		public uint gender { get => _gender.GetValueOrDefault(default); set => ChangeValue(ref _gender, value); }
		public bool ShouldSerializegender() => _gender.HasValue;
		public void Resetgender() => _gender = null;

		/// <summary>
		/// The numeric fields read as 0 when unset and are written only once set, including an
		/// explicit 0.
		/// </summary>
		private uint? _full_name_key;
		[ProtoMember(4)]
		public uint full_name_key { get => _full_name_key.GetValueOrDefault(default); set => ChangeValue(ref _full_name_key, value); }
		public bool ShouldSerializefull_name_key() => _full_name_key.HasValue;
		public void Resetfull_name_key() => _full_name_key = null;

		private uint? _age_flags;
		[ProtoMember(5)]
		public uint age_flags { get => _age_flags.GetValueOrDefault(default); set => ChangeValue(ref _age_flags, value); }
		public bool ShouldSerializeage_flags() => _age_flags.HasValue;
		public void Resetage_flags() => _age_flags = null;
	}
}
