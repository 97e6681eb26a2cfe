/*
 * Tag under a CAS category, named from a localization key or from its value, and checked when the
 * manager's selected swatch carries it.
 */
using SolneNia.Data.IO.Tags;
using SolneNia.Shared;
using System;
using System.Linq;

namespace SolneNia.ViewModels.CAS.Categorization
{
	public class CASBodyTypeTag : CASCategoryTag
	{
		private CASCategory body_type;

		private TagValue value;

		private string localized_name;

		public CASBodyTypeTag(CASCategory bodyType, TagValue value, string localizedName) : base(bodyType, value, localizedName)
		{
			localized_name = localizedName;
			this.value = value;
			body_type = bodyType;
		}

		public override string LocalizedName
		{
			get
			{ 
				if (!string.IsNullOrEmpty(localized_name))
				{
					return Localization.Get(localized_name);
				}

				// With no key, the name is the text after the last underscore: "A_B_C" gives "C",
				// and a string with no underscore is returned whole.
				return value.ToString().Split('_').Last();
			}
		}

		public override bool IsChecked => body_type.Manager.SelectedSwatch.Tags.Any(x => x.TagValue == Value);
	}
}
