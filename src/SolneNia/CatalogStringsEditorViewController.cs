/*
 * Edits a swatch's catalog name, description and price through three text controls bound to its
 * CatalogRoot. The Swatch setter stores the swatch and fills the fields. ViewWillAppear fills them
 * again and subscribes the edit handlers, which write each change straight back to CatalogRoot.
 * ViewDidDisappear removes those handlers.
 */
using System;
using AppKit;
using Foundation;
using BRADATO;
using SolneNia.ViewModels.Generic;

namespace SolneNia
{
	[Register ("CatalogStringsEditorViewController")]
	public partial class CatalogStringsEditorViewController : NSViewController, ISwatchViewController
	{
		Sims4SwatchContent swatch;

		public CatalogStringsEditorViewController (IntPtr handle) : base (handle)
		{
		}

		void Localization_LanguageChanged (object sender, EventArgs e)
		{
			BeginInvokeOnMainThread (UpdateLabels);
		}

		void UpdateLabels ()
		{
		}

		public override void ViewDidLoad ()
		{
			base.ViewDidLoad ();
		}

		public override void ViewWillAppear ()
		{
			base.ViewWillAppear ();

			// Fills the fields here as well, because a swatch set before the view loaded was
			// skipped by UpdatePreview.
			UpdatePreview ();

			Localization.LanguageChanged += Localization_LanguageChanged;
			NameField.Changed += NameField_Activated;
			DescField.TextDidChange += DescField_TextDidChange;
			PriceField.Changed += PriceField_Activated;

			UpdateLabels ();
		}

		public override void ViewDidDisappear ()
		{
			base.ViewDidDisappear ();

			Localization.LanguageChanged -= Localization_LanguageChanged;
			NameField.Changed -= NameField_Activated;
			DescField.TextDidChange -= DescField_TextDidChange;
			PriceField.Changed -= PriceField_Activated;
		}

		/// <summary>
		/// Runs on every text change, so the name in the model follows each keystroke.
		/// </summary>
		void NameField_Activated (object sender, EventArgs e)
		{
			swatch.CatalogRoot.Name = NameField.StringValue;
		}

		void DescField_TextDidChange (object sender, EventArgs e)
		{
			swatch.CatalogRoot.Description = DescField.Value;
		}

		/// <summary>
		/// Text that is not an integer is rejected by restoring the stored price: "150" sets Price
		/// to 150, while "15a" puts the old price back in the field.
		/// </summary>
		void PriceField_Activated (object sender, EventArgs e)
		{
			if (int.TryParse (PriceField.StringValue, out int value)) {
				swatch.CatalogRoot.Price = value;
			} else {
				PriceField.StringValue = swatch.CatalogRoot.Price.ToString ();
			}
		}

		#region ISwatchViewController

		public Sims4SwatchContent Swatch {
			get => swatch;
			set {
				if (swatch == value)
					return;

				// Moves the PropertyChanged subscription from the old swatch to the new one, so
				// only the current swatch notifies this controller.
				if (swatch != null)
					swatch.PropertyChanged -= Swatch_OnPropertyChanged;
				swatch = value;
				if (swatch != null)
					swatch.PropertyChanged += Swatch_OnPropertyChanged;

				UpdatePreview ();
			}
		}

		void UpdatePreview ()
		{
			// Outlets are null until the view loads, so nothing is filled before then; null name
			// or description shows as empty text.
			if (IsViewLoaded && Swatch != null) {
				NameField.StringValue = Swatch.CatalogRoot.Name ?? string.Empty;
				DescField.Value = Swatch.CatalogRoot.Description ?? string.Empty;
				PriceField.StringValue = Swatch.CatalogRoot.Price.ToString ();
			}
		}

		void Swatch_OnPropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch (e.PropertyName) {
			case nameof (Sims4SwatchContent.CatalogThumbnailManager.CatalogThumbnail):
				break;
			}
		}

		#endregion
	}
}
