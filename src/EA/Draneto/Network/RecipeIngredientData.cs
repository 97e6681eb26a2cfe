/*
 * Describes one recipe ingredient by its required localized name and an in_inventory flag that
 * reads as true when unset. It is a protobuf-net message with the same change-tracking setters as
 * the other network types.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.ComponentModel;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute(Name = @"RecipeIngredientData")]
	public class RecipeIngredientData : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		private LocalizedString ingredient_name_;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"ingredient_name")]
		public LocalizedString ingredient_name
		{
			get => ingredient_name_;
			set
			{
				if (object.Equals(ingredient_name_, value))
				{
					return;
				}
				ingredient_name_ = value;
				IsChanged = true;
				OnPropertyChanged(nameof(ingredient_name));
			}
		}

		private bool? __pbn__in_inventory;
		[ProtoMember(2, Name = @"in_inventory")]
		[DefaultValue(true)]
		public bool in_inventory
		{
			get => __pbn__in_inventory ?? true;
			set
			{
				// The null backing field reads as true. Setting true on a fresh object therefore
				// does nothing, so only an explicit false, or a true after a false, is stored and
				// written.
				if (in_inventory == value)
				{
					return;
				}
				__pbn__in_inventory = value;
				IsChanged = true;
				OnPropertyChanged(nameof(in_inventory));
			}
		}
		public bool ShouldSerializein_inventory()
		{
			return __pbn__in_inventory != null;
		}
		public void Resetin_inventory()
		{
			__pbn__in_inventory = null;
		}
	}
}
