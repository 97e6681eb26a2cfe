/*
 * Persists how an object sits in an inventory: inventory type, owner id, stack size, and claiming
 * and hidden flags. It travels as extension field 21011 on PersistenceMaster.PersistableData, read
 * and written through the nested Extensions helpers.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.ComponentModel;

namespace EA.Draneto.Persistence {
	[ProtoContract]
	public class PersistableInventoryItemComponent : ViewModelBase, IExtensible {
		private IExtension? __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private uint? _inventory_type;
		[ProtoMember(1)]
		public uint inventory_type { get => _inventory_type.GetValueOrDefault(default); set => ChangeValue(ref _inventory_type, value); }
		public bool ShouldSerializeinventory_type() => _inventory_type.HasValue;
		public void Resetinventory_type() => _inventory_type = null;

		private ulong? _owner_id;
		[ProtoMember(2)]
		public ulong owner_id { get => _owner_id.GetValueOrDefault(default); set => ChangeValue(ref _owner_id, value); }
		public bool ShouldSerializeowner_id() => _owner_id.HasValue;
		public void Resetowner_id() => _owner_id = null;

		private uint? _stack_count;
		/// <summary>
		/// Unlike the other numbers here, an unset stack_count reads as 1, matching
		/// DefaultValue(1u), so a stored item with no tag 3 is a stack of one. Setting 1 explicitly
		/// still marks the field present, so it is written; Resetstack_count makes it read as 1
		/// again and drops it from output.
		/// </summary>
		[ProtoMember(3)]
		[DefaultValue(1u)]
		public uint stack_count { get => _stack_count ?? 1u; set => ChangeValue(ref _stack_count, value); }
		public bool ShouldSerializestack_count() => _stack_count.HasValue;
		public void Resetstack_count() => _stack_count = null;

		private bool? _requires_claiming;
		[ProtoMember(4)]
		public bool requires_claiming { get => _requires_claiming.GetValueOrDefault(default); set => ChangeValue(ref _requires_claiming, value); }
		public bool ShouldSerializerequires_claiming() => _requires_claiming.HasValue;
		public void Resetrequires_claiming() => _requires_claiming = null;

		private bool? _is_hidden;
		[ProtoMember(5)]
		public bool is_hidden { get => _is_hidden.GetValueOrDefault(default); set => ChangeValue(ref _is_hidden, value); }
		public bool ShouldSerializeis_hidden() => _is_hidden.HasValue;
		public void Resetis_hidden() => _is_hidden = null;

		public static class Extensions {
			/// <summary>
			/// Returns null for a null obj or for one without field 21011; the setter passes obj to
			/// AppendValue without a check and adds an occurrence rather than replacing an earlier
			/// one.
			/// </summary>
			public static PersistableInventoryItemComponent? Getpersistable_data(PersistenceMaster.PersistableData? obj) => obj != null ? Extensible.GetValue<PersistableInventoryItemComponent>(obj, 21011) : null;
			public static void Setpersistable_data(PersistenceMaster.PersistableData? obj, PersistableInventoryItemComponent? value) => Extensible.AppendValue(obj, 21011, value);
		}
	}
}
