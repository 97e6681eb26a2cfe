/*
 * Pairs an ingredient id with a count as a protobuf-net message; CraftingProcess uses it for both
 * generic_recipe_ingredients and defined_ingredients.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence {
	[ProtoContract]
	public class GenericIngredientData : ViewModelBase, IExtensible {
		private IExtension? __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong? _ingredient_id;
		[ProtoMember(1)]
		public ulong ingredient_id { get => _ingredient_id.GetValueOrDefault(default); set => ChangeValue(ref _ingredient_id, value); }
		public bool ShouldSerializeingredient_id() => _ingredient_id.HasValue;
		public void Resetingredient_id() => _ingredient_id = null;

		private uint? _count;
		[ProtoMember(2)]
		public uint count { get => _count.GetValueOrDefault(default); set => ChangeValue(ref _count, value); }
		/// <summary>
		/// An unset count reads as 0 yet is not written, while a count set to 0 is written;
		/// ShouldSerializecount is what tells the two apart.
		/// </summary>
		public bool ShouldSerializecount() => _count.HasValue;
		public void Resetcount() => _count = null;
	}
}
