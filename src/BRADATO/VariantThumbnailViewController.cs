/*
 * Shows the variant thumbnail of a Sims4SwatchContent and drives its import, export and clear
 * commands through three buttons. Assigning Swatch moves the subscriptions to the thumbnail
 * object's property changes and to the three commands' CanExecuteChanged from the old swatch to
 * the new one, then redraws the preview and the button states. A VariantThumbnail change redraws
 * the preview on the main thread, and any CanExecuteChanged re-reads all three buttons. Button and
 * language handlers exist only while the view is shown.
 */
using System;
using Foundation;
using AppKit;
using SolneNia.Resources;
using SolneNia.ViewModels.Generic;
using System.ComponentModel;
using SolneNia;
using CoreGraphics;
using Serilog;

namespace BRADATO
{
    [Register("VariantThumbnailViewController")]
    public partial class VariantThumbnailViewController : NSViewController, ISwatchViewController
    {
        public VariantThumbnailViewController(IntPtr handle)
            : base(handle)
        {
        }

        /// <summary>
        /// Only the labels depend on the language, and they are updated on the main thread.
        /// </summary>
        private void Localization_LanguageChanged(object sender, EventArgs e) {
            BeginInvokeOnMainThread(UpdateLabels);
        }

        private void UpdateLabels()
        {
            import_button.Title = Strings.editor_import;
            export_button.Title = Strings.editor_export;
            clear_button.Title = Strings.editor_swatch_clear_button;
        }

        /// <summary>
        /// Each button handler executes its command with this controller as the parameter, the same
        /// value UpdateButtons passes to CanExecute.
        /// </summary>
        void OnExportButtonClicked(object sender, EventArgs e)
        {
            Swatch.SwatchThumbnailImage.ExportVariantThumbnailCommand.Execute(this);
        }

        void OnImportButtonClicked(object sender, EventArgs e)
        {
            Swatch.SwatchThumbnailImage.ImportVariantThumbnailCommand.Execute(this);
        }

        void OnClearButtonClicked(object sender, EventArgs e)
        {
            Swatch.SwatchThumbnailImage.ClearVariantThumbnailCommand.Execute(this);
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            Localization.LanguageChanged += Localization_LanguageChanged;
            export_button.Activated += OnExportButtonClicked;
            import_button.Activated += OnImportButtonClicked;
            clear_button.Activated += OnClearButtonClicked;

            UpdateLabels();
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();

            Localization.LanguageChanged -= Localization_LanguageChanged;
            export_button.Activated -= OnExportButtonClicked;
            import_button.Activated -= OnImportButtonClicked;
            clear_button.Activated -= OnClearButtonClicked;
        }

        Sims4SwatchContent swatch;
        public Sims4SwatchContent Swatch
        {
            get => swatch;
            set
            {
                // Assigning the same swatch again keeps the existing subscriptions and skips
                // redrawing.
                if (swatch == value)
                    return;

                if (swatch != null)
                {
                    swatch.SwatchThumbnailImage.PropertyChanged -= Swatch_OnPropertyChanged;

                    swatch.SwatchThumbnailImage.ExportVariantThumbnailCommand.CanExecuteChanged -= CanExecuteChanged;
                    swatch.SwatchThumbnailImage.ImportVariantThumbnailCommand.CanExecuteChanged -= CanExecuteChanged;
                    swatch.SwatchThumbnailImage.ClearVariantThumbnailCommand.CanExecuteChanged -= CanExecuteChanged;
                }

                swatch = value;

                if (swatch != null)
                {
                    swatch.SwatchThumbnailImage.PropertyChanged += Swatch_OnPropertyChanged;

                    swatch.SwatchThumbnailImage.ExportVariantThumbnailCommand.CanExecuteChanged += CanExecuteChanged;
                    swatch.SwatchThumbnailImage.ImportVariantThumbnailCommand.CanExecuteChanged += CanExecuteChanged;
                    swatch.SwatchThumbnailImage.ClearVariantThumbnailCommand.CanExecuteChanged += CanExecuteChanged;
                }

                // Also runs for null: the preview is cleared, while the buttons keep their last
                // enabled state because UpdateButtons does nothing without a swatch.
                UpdatePreview();
                UpdateButtons();
            }
        }

        private void UpdatePreview()
        {
            // The previous NSImage is disposed before it is replaced, whichever branch follows.
            image_view.Image?.Dispose();

            // The preview depends on a texture being selected; with none, the view stays empty
            // even if a variant thumbnail exists.
            if (Swatch?.SelectedTexture != null)
            {
                image_view.Image = Swatch.SwatchThumbnailImage.VariantThumbnail.ToNSImage();
            }
            else
                image_view.Image = null;
        }

        void UpdateButtons()
        {
            if (Swatch != null)
            {
                clear_button.Enabled = Swatch.SwatchThumbnailImage.ClearVariantThumbnailCommand.CanExecute(this);
                export_button.Enabled = Swatch.SwatchThumbnailImage.ExportVariantThumbnailCommand.CanExecute(this);
                import_button.Enabled = Swatch.SwatchThumbnailImage.ImportVariantThumbnailCommand.CanExecute(this);
            }
        }

        private void CanExecuteChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void Swatch_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Only VariantThumbnail triggers a redraw, and the update is posted to the main
                // thread, where the image view is changed.
                case nameof(Swatch.SwatchThumbnailImage.VariantThumbnail):
                    BeginInvokeOnMainThread(UpdatePreview);
                    break;
            }
        }
    }
}
