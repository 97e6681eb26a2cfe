/*
 * Wraps one used ingredient for CraftingProcess.used_ingredients: the full PersistenceMaster data
 * of the ingredient plus a flag for whether it was in the sim inventory.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence {
	[ProtoContract]
	public class IngredientData : ViewModelBase, IExtensible {
		private IExtension? __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private PersistenceMaster? _ingredient_data;
		/// <summary>
		/// A nested message: when null, tag 1 is left out entirely rather than written empty.
		/// </summary>
		[ProtoMember(1)]
		public PersistenceMaster? ingredient_data { get => _ingredient_data; set => ChangeValue<PersistenceMaster?>(ref _ingredient_data, value); }

		private bool? _in_sim_inventory;
		[ProtoMember(2)]
		public bool in_sim_inventory { get => _in_sim_inventory.GetValueOrDefault(default); set => ChangeValue(ref _in_sim_inventory, value); }
		public bool ShouldSerializein_sim_inventory() => _in_sim_inventory.HasValue;
		public void Resetin_sim_inventory() => _in_sim_inventory = null;
	}
}
