/*
 * Describes one crafting run as a protobuf-net message: the recipe and phase it is in, who crafts
 * it, which ingredients went in, and what refunds apply on cancel. Scalar fields use nullable
 * backing fields with ShouldSerialize and Reset pairs, so an unset value reads as its default but
 * is not written. Nested messages are nullable references that are left out when null. Repeated
 * fields are get-only lists filled in place while reading. PersistableCraftingComponent holds one
 * of these as its process.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Persistence {
	[ProtoContract]
	public class CraftingProcess : ViewModelBase, IExtensible {
		/// <summary>
		/// Keeps any fields the contract does not declare, so reading and rewriting a message that
		/// carries unknown tags passes them through.
		/// </summary>
		private IExtension? __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong? _recipe_id;
		[ProtoMember(1)]
		public ulong recipe_id { get => _recipe_id.GetValueOrDefault(default); set => ChangeValue(ref _recipe_id, value); }
		public bool ShouldSerializerecipe_id() => _recipe_id.HasValue;
		public void Resetrecipe_id() => _recipe_id = null;

		private uint? _phase_id;
		[ProtoMember(2)]
		public uint phase_id { get => _phase_id.GetValueOrDefault(default); set => ChangeValue(ref _phase_id, value); }
		public bool ShouldSerializephase_id() => _phase_id.HasValue;
		public void Resetphase_id() => _phase_id = null;

		private uint? _previous_phase_id;
		[ProtoMember(3)]
		public uint previous_phase_id { get => _previous_phase_id.GetValueOrDefault(default); set => ChangeValue(ref _previous_phase_id, value); }
		public bool ShouldSerializeprevious_phase_id() => _previous_phase_id.HasValue;
		public void Resetprevious_phase_id() => _previous_phase_id = null;

		private ulong? _current_ico;
		/// <summary>
		/// FixedSize stores this value as eight raw bytes rather than a varint, so a value of 1
		/// takes eight bytes instead of one, and the format must match data already written.
		/// </summary>
		[ProtoMember(4, DataFormat = DataFormat.FixedSize)]
		public ulong current_ico { get => _current_ico.GetValueOrDefault(default); set => ChangeValue(ref _current_ico, value); }
		public bool ShouldSerializecurrent_ico() => _current_ico.HasValue;
		public void Resetcurrent_ico() => _current_ico = null;

		/// <summary>
		/// Tag numbers, not declaration order, identify fields in the data, so 8 placed between 4
		/// and 6 changes nothing; the list is created here and never replaced, so it is never null
		/// and reading adds to it.
		/// </summary>
		[ProtoMember(8)]
		public List<IngredientData> used_ingredients { get; } = new();

		private ulong? _crafter_sim_id;
		[ProtoMember(6)]
		public ulong crafter_sim_id { get => _crafter_sim_id.GetValueOrDefault(default); set => ChangeValue(ref _crafter_sim_id, value); }
		public bool ShouldSerializecrafter_sim_id() => _crafter_sim_id.HasValue;
		public void Resetcrafter_sim_id() => _crafter_sim_id = null;

		private PersistableStatisticsTracker? _statistic_tracker;
		[ProtoMember(7)]
		public PersistableStatisticsTracker? statistic_tracker { get => _statistic_tracker; set => ChangeValue<PersistableStatisticsTracker?>(ref _statistic_tracker, value); }
		/// <summary>
		/// Each entry is one BucksRefundData; an empty list writes nothing under tag 12.
		/// </summary>
		[ProtoMember(12)]
		public List<BucksRefundData> bucks_refund_on_cancel { get; } = new();

		private string? _inscription;
		[ProtoMember(9)]
		[DefaultValue("")]
		public string inscription { get => _inscription ?? ""; set => ChangeValue(ref _inscription, value); }
		/// <summary>
		/// An unset inscription reads as "" but is not written, while one set to "" is written,
		/// because this checks for null rather than for empty.
		/// </summary>
		public bool ShouldSerializeinscription() => _inscription != null;
		public void Resetinscription() => _inscription = null;

		private uint? _crafted_value;
		[ProtoMember(10)]
		public uint crafted_value { get => _crafted_value.GetValueOrDefault(default); set => ChangeValue(ref _crafted_value, value); }
		public bool ShouldSerializecrafted_value() => _crafted_value.HasValue;
		public void Resetcrafted_value() => _crafted_value = null;

		private SimInfoNameData? _crafter_info;
		[ProtoMember(11)]
		public SimInfoNameData? crafter_info { get => _crafter_info; set => ChangeValue<SimInfoNameData?>(ref _crafter_info, value); }

		[ProtoMember(13)]
		public List<GenericIngredientData> generic_recipe_ingredients { get; } = new();

		private ulong? _situation_id;
		[ProtoMember(14)]
		public ulong situation_id { get => _situation_id.GetValueOrDefault(default); set => ChangeValue(ref _situation_id, value); }
		public bool ShouldSerializesituation_id() => _situation_id.HasValue;
		public void Resetsituation_id() => _situation_id = null;

		/// <summary>
		/// Unlike the lists, this may be null, both when never set and after reading data that has
		/// no tag 15.
		/// </summary>
		private ulong[]? _executed_phases;
		[ProtoMember(15)]
		public ulong[]? executed_phases { get => _executed_phases; set => ChangeValue<ulong[]?>(ref _executed_phases, value); }

		[ProtoMember(16)]
		public List<GenericIngredientData> defined_ingredients { get; } = new();

		private float? _single_serving_value;
		[ProtoMember(17)]
		public float single_serving_value { get => _single_serving_value.GetValueOrDefault(default); set => ChangeValue(ref _single_serving_value, value); }
		public bool ShouldSerializesingle_serving_value() => _single_serving_value.HasValue;
		public void Resetsingle_serving_value() => _single_serving_value = null;
	}
}
