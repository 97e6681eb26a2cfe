/*
 * Category that ties a CAS tag category to one or more body types; the single-type constructor
 * wraps its value in a one-element array.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Tags;
using SolneNia.Shared;

namespace SolneNia.ViewModels.CAS.Categorization
{
	public class CASBodyCategory : CASCategory
	{
		private BodyType[] body_type;

		public CASBodyCategory(CASCategorizationManagerViewModel _manager, BodyType[] body_types, TagCategory category, string localization_key) : base(_manager, category, localization_key)
		{
			body_type = body_types;
		}
		public CASBodyCategory(CASCategorizationManagerViewModel _manager, BodyType body_types, TagCategory category, string localization_key) : this(_manager, new BodyType[] { body_types}, category, localization_key)
		{

		}

		public BodyType[] BodyTypes
		{
			get => body_type;
			// Arrays compare by reference, so a new array with equal contents still raises
			// BodyType; IsChanged and BodyTypes fire on every assignment, even an equal one.
			set
			{
				if (value != body_type)
				{
					body_type = value;
					OnPropertyChanged("BodyType");
				}
				IsChanged = true;
				OnPropertyChanged("BodyTypes");
			}
		}

	}
}
