/*
 * Persists crafting state for an object: the in-progress CraftingProcess plus two flags. It is
 * attached to PersistenceMaster.PersistableData as extension field 21008 through the nested
 * Extensions helpers rather than as a declared member.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence {
	[ProtoContract]
	public class PersistableCraftingComponent : ViewModelBase, IExtensible {
		private IExtension? __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private CraftingProcess? _process;
		[ProtoMember(1)]
		public CraftingProcess? process { get => _process; set => ChangeValue<CraftingProcess?>(ref _process, value); }

		private bool? _use_base_recipe;
		[ProtoMember(2)]
		public bool use_base_recipe { get => _use_base_recipe.GetValueOrDefault(default); set => ChangeValue(ref _use_base_recipe, value); }
		public bool ShouldSerializeuse_base_recipe() => _use_base_recipe.HasValue;
		public void Resetuse_base_recipe() => _use_base_recipe = null;

		private bool? _is_final_product;
		[ProtoMember(3)]
		public bool is_final_product { get => _is_final_product.GetValueOrDefault(default); set => ChangeValue(ref _is_final_product, value); }
		public bool ShouldSerializeis_final_product() => _is_final_product.HasValue;
		public void Resetis_final_product() => _is_final_product = null;

		/// <summary>
		/// Getpersistable_data returns null when obj is null or carries no field 21008;
		/// Setpersistable_data adds an occurrence of 21008 through AppendValue instead of replacing
		/// one. The number must stay distinct from 21007, 21009, 21010 and 21011, which the other
		/// components use on the same type.
		/// </summary>
		public static class Extensions {
			public static PersistableCraftingComponent? Getpersistable_data(PersistenceMaster.PersistableData? obj) => obj != null ? Extensible.GetValue<PersistableCraftingComponent>(obj, 21008) : null;
			public static void Setpersistable_data(PersistenceMaster.PersistableData? obj, PersistableCraftingComponent? value) => Extensible.AppendValue(obj, 21008, value);
		}
	}
}
