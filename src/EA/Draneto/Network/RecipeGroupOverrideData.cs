/*
 * Carries optional overrides for a recipe group: a skill level and two localized strings, each set
 * on its own, in a protobuf-net message that tracks edits through IsChanged and OnPropertyChanged.
 * No field is required, so an empty message reads as skill level 0 with a null name and tooltip.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute(Name = @"RecipeGroupOverrideData")]
	public class RecipeGroupOverrideData : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		private uint? __pbn__skill_level;
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"skill_level")]
		public uint skill_level
		{
			// Unset reads as 0, so an explicit 0 and no value look the same through this getter;
			// ShouldSerializeskill_level tells them apart.
			get => __pbn__skill_level ?? default;
			set
			{
				if (skill_level == value)
				{
					return;
				}
				__pbn__skill_level = value;
				IsChanged = true;
				OnPropertyChanged(nameof(skill_level));
			}
		}
		public bool ShouldSerializeskill_level()
		{
			return __pbn__skill_level != null;
		}
		/// <summary>
		/// Clears the value without setting IsChanged or raising a property change.
		/// </summary>
		public void Resetskill_level()
		{
			__pbn__skill_level = null;
		}

		private LocalizedString name_;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"name")]
		public LocalizedString name
		{
			get => name_;
			set
			{
				if (object.Equals(name_, value))
				{
					return;
				}
				name_ = value;
				IsChanged = true;
				OnPropertyChanged(nameof(name));
			}
		}

		private LocalizedString tooltip_;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"tooltip")]
		public LocalizedString tooltip
		{
			get => tooltip_;
			set
			{
				if (object.Equals(tooltip_, value))
				{
					return;
				}
				tooltip_ = value;
				IsChanged = true;
				OnPropertyChanged(nameof(tooltip));
			}
		}
	}
}
