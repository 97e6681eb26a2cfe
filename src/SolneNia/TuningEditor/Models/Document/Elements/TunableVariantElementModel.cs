/*
 * Models a variant tuning element. Each child XML element of the definition is both a selectable
 * variant and the template used to build that variant's content. Changing SelectedVariant rebuilds
 * Children from a fresh copy of the matching template, leaves out a TunableExistance child, and
 * notifies the document. The default variant comes from the default attribute, falling back to the
 * first variant, and any other selection makes NeedsTuning true. The saved form and the client
 * binary form record only the selected variant, the latter as an FNV hash of its name.
 */
using SolneNia.Data.Util;
using SolneNia.Resources;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
	public class TunableVariantElementModel : ElementModel
	{
		public override void OnPropertyChanged(string propertyName)
		{
			base.OnPropertyChanged(propertyName);
			if (propertyName == "SelectedVariant")
			{
				// Children are rebuilt from scratch on every selection change, so earlier edits
				// under the old variant are dropped.
				Children.Clear();
				if (SelectedVariant != null)
				{
					// new XElement(x) makes a copy, so editing the created child never alters the
					// stored template.
					var tmp = VariantTemplates.Where(y => y.Attribute("name")?.Value == SelectedVariant.Name).Select(x => new XElement(x)).FirstOrDefault();
					var child = ElementModel.Create(tmp, this);

					// A TunableExistance variant has no content, so no child is shown for it.
					if (child.Class != "TunableExistance")
					{
						Children.Add(child);
					}
				}
				if (!Loading)
				{
					IsExpanded = true;
				}
				Document?.NotifyDocumentChanged();
			}
		}

		public TunableVariantElementModel(XElement xe, IElementModel parent) : base(xe, parent)
		{
			// Loading stays true while the first selection is made, so setup does not expand the
			// element.
			Loading = true;

			Variants = new ObservableCollection<TunableVariantTypeModel>(xe.Elements().Select(x => new TunableVariantTypeModel(x)));
			VariantTemplates = new ObservableCollection<XElement>(xe.Elements());
			DefaultVariant = xe.Attribute("default")?.Value;
			// When the default attribute is missing or matches no variant, the first variant is
			// used; a definition with no variants leaves the selection null.
			SelectedVariant = Variants.FirstOrDefault(x => x.Name == DefaultVariant) ?? Variants.FirstOrDefault();

			Loading = false;
		}

		private ObservableCollection<XElement> _variantTemplates;
		public ObservableCollection<XElement> VariantTemplates
		{
			get
			{
				return _variantTemplates;
			}
			set
			{
				if (Equals(_variantTemplates, value)) return;
				_variantTemplates = value;
				IsChanged = true;
				OnPropertyChanged("VariantTemplates");
			}
		}

		/// <summary>
		/// Name of the default variant
		/// </summary>
		public string DefaultVariant { get; }

        public override bool NeedsTuning
        {
            get
            {
                // Choosing a variant other than the default means the value must be written even
                // if nothing below it changed.
                return base.NeedsTuning || 
					(SelectedVariant != null && SelectedVariant.Name != DefaultVariant);
            }
        }

        public override string GetSchemaColumnType()
		{
            return "Variant";
		}

		private ObservableCollection<TunableVariantTypeModel> _variants;
		public ObservableCollection<TunableVariantTypeModel> Variants
		{
			get
			{
				return _variants;
			}
			set
			{
				if (Equals(_variants, value)) return;
				_variants = value;
				IsChanged = true;
				OnPropertyChanged("Variants");
			}
		}

		public override bool MergeExportElement
		{
			get
			{
				// An OptionalTunable left at its default merges into the parent export.
				return Class == "OptionalTunable" && !NeedsTuning;
			}
		}

		private TunableVariantTypeModel _selectedVariant;
		public TunableVariantTypeModel SelectedVariant
		{
			get
			{
				return _selectedVariant;
			}
			set
			{
				if (Equals(_selectedVariant, value)) return;
				_selectedVariant = value;
				IsChanged = true;
				OnPropertyChanged("NeedsTuning");
				OnPropertyChanged("MergeExportElement");
				OnPropertyChanged("SelectedVariant");
			}
		}

		public override void LoadData(XElement e)
		{
			// A missing or unknown t attribute clears the selection and therefore the children.
			SelectedVariant = Variants.FirstOrDefault(x => x.Name == e.Attribute("t")?.Value);
		}

		public override XElement SaveData()
		{
			var tmp = new XElement(XName.Get("V"));
			if (!string.IsNullOrEmpty(Name))
			{
				tmp.Add(new XAttribute(XName.Get("n"), Name));
			}
			if (!string.IsNullOrEmpty(SelectedVariant?.Name))
			{
				tmp.Add(new XAttribute(XName.Get("t"), SelectedVariant.Name));
			}

			return tmp;
		}

		public override XElement EmitClientBinaryData()
		{
			var tmp = new XElement(XName.Get("V"));
			if (!string.IsNullOrEmpty(Name))
			{
				tmp.Add(new XAttribute(XName.Get("name"), Name));
			}
			if (!string.IsNullOrEmpty(SelectedVariant?.Name))
			{
				// The hash is written as eight upper-case hex digits; for example, 0x1A2B becomes
				// "0x00001A2B".
				tmp.Add(new XAttribute(XName.Get("variant"), "0x" + FNV.Hash32(SelectedVariant.Name).ToString("X8")));
			}
			return tmp;
		}

		public override void EmitClientBinarySchema(List<XElement> schemas)
		{
		}
	}
}
