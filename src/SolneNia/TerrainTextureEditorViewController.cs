/*
 * Shows and edits the textures of a build-buy swatch in a grid of 64-point items, with import and
 * export buttons that run the swatch's own commands. Setting Swatch subscribes to it, rebuilds
 * Textures with diffuse textures first and reloads the grid. A later SelectedTexture change on the
 * swatch reloads the grid again on the main thread. The grid's data source and delegate are built
 * with this controller, which exposes Textures and SelectedTexture.
 */
using System;
using System.Collections.Generic;
using Foundation;
using AppKit;
using SceneKit;
using System.Reactive.Threading.Tasks;
using SolneNia.ViewModels.BuildBuy;
using System.Linq;
using SolneNia.Resources;
using CoreGraphics;
using BRADATO;
using SolneNia.ViewModels.Generic;
using SolneNia.Data.IO.Core.Geometry;

namespace SolneNia
{
    [Register ("TerrainTextureEditorViewController")]
    public partial class TerrainTextureEditorViewController : NSViewController, BRADATO.ISwatchTextureSource, ISwatchViewController
    {
        public TerrainTextureEditorViewController (IntPtr handle) : base (handle)
        {
            // Starts empty so the grid has a list to read before any swatch is assigned.
            Textures = new List<Sims4SwatchTextureBase> ();
        }

        private void Localization_LanguageChanged (object sender, EventArgs e)
        {
            // Label updates are posted to the main thread, where AppKit controls are changed,
            // whatever thread raised the event.
            BeginInvokeOnMainThread (() => UpdateLabels ());
        }

        public void UpdateLabels ()
        {
            LabelTextures.StringValue = Strings.editor_texture_header;
            ImportButton.Title = Strings.editor_import;
            ExportButton.Title = Strings.editor_export;
        }


        private void OnExportButtonClicked (object sender, EventArgs e)
        {
            // Passes this controller as the command parameter; Swatch must be set before a click.
            Swatch.ExportTextureCommand.Execute (this);
        }

        private void OnImportButtonClicked (object sender, EventArgs e)
        {
            Swatch.ImportTextureCommand.Execute (this);
        }

        void OnMakeBlankButtonClicked (object sender, EventArgs e)
        {
            Swatch.BlankTextureCommand.Execute (this);
        }
        #region Texture Collection View

        public override void ViewDidLoad ()
        {
            base.ViewDidLoad ();

            if (TexturesView != null) {
                var layout = new CollectionViewWrapLayout ();

                layout.ItemSize = new CGSize (64, 64);
                TexturesView.CollectionViewLayout = layout;
                TexturesView.Selectable = true;
                TexturesView.AllowsMultipleSelection = false;

                TexturesView.DataSource = new SwatchTextureCollectionViewSource (this);
                TexturesView.Delegate = new SwatchTextureCollectionViewDelegate (this);
            }
        }

        public override void ViewWillAppear ()
        {
            base.ViewWillAppear ();

            // Handlers are attached here and detached in ViewWillDisappear, so each appearance
            // holds one subscription and they never stack.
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
        #endregion

        BuyBuildSwatchContent swatch;

        public Sims4SwatchContent Swatch {
            get => swatch;
            set {
                if (swatch == value)
                    return;
                if (swatch != null) {
                    swatch.PropertyChanged -= Swatch_OnPropertyChanged;
                }

                // The cast lets only a BuyBuildSwatchContent or null be assigned; any other
                // Sims4SwatchContent throws InvalidCastException after the old handler has been
                // removed.
                swatch = (BuyBuildSwatchContent) value;

                if (swatch != null) {
                    swatch.PropertyChanged += Swatch_OnPropertyChanged;

                    // Sorting a bool in descending order puts textures whose shader field name
                    // contains "Diffuse" first and keeps the rest in their old order: Normal,
                    // Diffuse, Specular becomes Diffuse, Normal, Specular. OfType then drops
                    // entries that are not Sims4SwatchTextureBase.
                    Textures = swatch.Textures
                        .OrderByDescending (x => x.ShaderField.ToString ().Contains ("Diffuse"))
                        .OfType<Sims4SwatchTextureBase> ().ToList ();

                    if (TexturesView != null) {
                        TexturesView.ReloadData ();
                    }
                    // UpdatePreview skips the reload when TexturesView is not loaded yet, so this
                    // line is safe before the view is loaded, like the guarded reload just above it.
                    UpdatePreview ();
                }
            }

        }

        public ICollection<Sims4SwatchTextureBase> Textures { get; set; }

        public Sims4SwatchTextureBase SelectedTexture {
            get {
                // The selection lives on the swatch; without a swatch this reads null and writes
                // are dropped.
                return swatch?.SelectedTexture;
            }
            set {
                if (swatch != null) {
                    swatch.SelectedTexture = value;
                }
            }
        }

        void UpdatePreview ()
        {
            TexturesView?.ReloadData ();
        }

        private void Swatch_OnPropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName) {
            case nameof (SelectedTexture):
                BeginInvokeOnMainThread (() => UpdatePreview ());
                break;
            }
        }

    }
}
