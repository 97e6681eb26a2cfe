/*
 * Holds one refund record, made of a sim id, a bucks type and an amount, as a protobuf-net
 * message; CraftingProcess keeps a list of these under tag 12.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence {
	[ProtoContract]
	public class BucksRefundData : ViewModelBase, IExtensible {
		private IExtension? __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong? _sim_id;
		[ProtoMember(1)]
		public ulong sim_id { get => _sim_id.GetValueOrDefault(default); set => ChangeValue(ref _sim_id, value); }
		/// <summary>
		/// protobuf-net calls ShouldSerializesim_id before writing tag 1, so an id that was never
		/// set is skipped while an id set to 0 is still written; the getter returns 0 for both.
		/// </summary>
		public bool ShouldSerializesim_id() => _sim_id.HasValue;
		public void Resetsim_id() => _sim_id = null;

		private uint? _bucks_type;
		[ProtoMember(2)]
		public uint bucks_type { get => _bucks_type.GetValueOrDefault(default); set => ChangeValue(ref _bucks_type, value); }
		public bool ShouldSerializebucks_type() => _bucks_type.HasValue;
		public void Resetbucks_type() => _bucks_type = null;

		private uint? _amount;
		[ProtoMember(3)]
		public uint amount { get => _amount.GetValueOrDefault(default); set => ChangeValue(ref _amount, value); }
		public bool ShouldSerializeamount() => _amount.HasValue;
		public void Resetamount() => _amount = null;
	}
}
