/*
 * Shows the current object swatch's local textures in a grid and runs its import, export and
 * blank-texture commands, passing this controller as the texture source. Setting Swatch casts it
 * to ObjectSwatchItem, rebuilds the texture list and reloads the grid. A SelectedTexture change on
 * the swatch reloads the grid again on the main thread. The grid's data source and delegate read
 * Textures and SelectedTexture from this controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AppKit;
using CoreGraphics;
using Foundation;
using BRADATO;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Objects;
using SolneNia.Resources;
using SolneNia.Logging;

namespace SolneNia
{
	[Register ("ObjectTextureEditorViewController")]
	public partial class ObjectTextureEditorViewController : NSViewController, ISwatchViewController, ISwatchTextureSource
	{
		ObjectSwatchItem swatch;

		public ObjectTextureEditorViewController (IntPtr handle) : base (handle)
		{
			// Starts with an empty list, so the grid's source can read Textures before any swatch
			// is set.
			Textures = new List<Sims4SwatchTextureBase> ();
		}

		void Localization_LanguageChanged (object sender, EventArgs e)
		{
			BeginInvokeOnMainThread (UpdateLabels);
		}

		public void UpdateLabels ()
		{
			LabelTextures.StringValue = Strings.editor_texture_header;
			ImportButton.Title = Strings.editor_import;
			ExportButton.Title = Strings.editor_export;
		}

		void OnExportButtonClicked (object sender, EventArgs e)
		{
			Swatch.ExportTextureCommand.Execute (this);
		}

		void OnImportButtonClicked (object sender, EventArgs e)
		{
			Swatch.ImportTextureCommand.Execute (this);
		}

		void OnMakeBlankButtonClicked (object sender, EventArgs e)
		{
			Swatch.BlankTextureCommand.Execute (this);
		}

		public override void ViewDidLoad ()
		{
			base.ViewDidLoad ();

			if (TexturesView != null) {
				// Each texture tile is 64 by 64 points, and at most one can be selected.
				TexturesView.CollectionViewLayout = new CollectionViewWrapLayout {
					ItemSize = new CGSize (64, 64)
				};
				TexturesView.Selectable = true;
				TexturesView.AllowsMultipleSelection = false;
				TexturesView.DataSource = new SwatchTextureCollectionViewSource (this);
				TexturesView.Delegate = new SwatchTextureCollectionViewDelegate (this);
			}
		}

		public override void ViewWillAppear ()
		{
			base.ViewWillAppear ();

			ExportButton.Activated += OnExportButtonClicked;
			ImportButton.Activated += OnImportButtonClicked;
			Localization.LanguageChanged += Localization_LanguageChanged;

			UpdateLabels ();
		}

		public override void ViewWillDisappear ()
		{
			base.ViewWillDisappear ();

			ExportButton.Activated -= OnExportButtonClicked;
			ImportButton.Activated -= OnImportButtonClicked;
			Localization.LanguageChanged -= Localization_LanguageChanged;
		}

		#region Swatch

		public Sims4SwatchContent Swatch {
			get => swatch;
			set {
				if (swatch == value)
					return;
				if (swatch != null) {
					swatch.PropertyChanged -= Swatch_OnPropertyChanged;
				}
				// A swatch that is not an ObjectSwatchItem throws InvalidCastException here.
				swatch = (ObjectSwatchItem)(object)value;
				if (swatch != null) {
					swatch.PropertyChanged += Swatch_OnPropertyChanged;

					// Keeps only local textures and puts those whose shader field contains
					// "Diffuse" first; the sort is stable, so [Normal, Diffuse, Specular] becomes
					// [Diffuse, Normal, Specular].
					Textures = swatch.SwatchTextures.OfType<ObjectTextureViewModel> ().Where (x => x.IsLocal).OrderByDescending (x => x.ShaderField.ToString ().Contains ("Diffuse")).OfType<Sims4SwatchTextureBase> ().ToList ();
					if (TexturesView != null)
						TexturesView.ReloadData ();

					UpdatePreview ();
				}
			}
		}

		public ICollection<Sims4SwatchTextureBase> Textures { get; set; }

		/// <summary>
		/// Reads and writes the swatch's selection; without a swatch it reads null and ignores
		/// writes.
		/// </summary>
		public Sims4SwatchTextureBase SelectedTexture {
			get => swatch?.SelectedTexture;
			set {
				if (swatch != null) {
					swatch.SelectedTexture = value;
				}
			}
		}

		void UpdatePreview ()
		{
			// Like the setter, this checks TexturesView for null.
			if (TexturesView != null)
				TexturesView.ReloadData ();
		}

		void Swatch_OnPropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch (e.PropertyName) {
			case nameof (Swatch.SelectedTexture):
				BeginInvokeOnMainThread (UpdatePreview);
				break;
			}
		}

        #endregion
    }
}
