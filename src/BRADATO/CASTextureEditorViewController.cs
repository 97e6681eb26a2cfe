/*
 * Edits the textures of a Sims4SwatchContent. A table lists them, the selected texture and its
 * optional mask are previewed, and buttons run the swatch's import, export and blank-texture
 * commands. Button and language handlers are attached in ViewWillAppear and detached in
 * ViewWillDisappear, so repeated appearances keep one subscription each. Assigning Swatch moves
 * the PropertyChanged subscription to the new swatch, reloads the list and selects the first row.
 * Later SelectedTexture changes refresh the previews on the main thread.
 */
using System;
using SolneNia;
using SolneNia.Resources;
using SolneNia.ViewModels.Generic;
using SolneNia.Core;
using AppKit;
using Foundation;

namespace BRADATO
{
    [Register("CASTextureEditorViewController")]
    public class CASTextureEditorViewController : NSViewController, ISwatchViewController
    {
        Sims4SwatchContent swatch;

        public CASTextureEditorViewController(IntPtr handle) : base(handle)
        {
        }

        private void Localization_LanguageChanged(object sender, EventArgs e)
        {
            // The labels are AppKit controls, so the update is queued on the main thread whatever
            // thread raised the event.
            BeginInvokeOnMainThread(UpdateLabels);
        }

        public void UpdateLabels()
        {
            label_textures.StringValue = Strings.editor_texture_header;
            import_button.Title = Strings.editor_import;
            export_button.Title = Strings.editor_export;
        }

        private void OnExportButtonClicked(object sender, EventArgs e)
        {
            // The controller itself is the command parameter. Swatch is not null-checked, so a
            // click before a swatch is assigned throws NullReferenceException.
            Swatch.ExportTextureCommand.Execute(this);
        }

        private void OnImportButtonClicked(object sender, EventArgs e)
        {
            Swatch.ImportTextureCommand.Execute(this);
        }

        private void OnMakeBlankButtonClicked(object sender, EventArgs e)
        {
            Swatch.BlankTextureCommand.Execute(this);
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            if (texture_list_view != null)
            {
                // The source is set once the view is loaded; the Swatch setter reloads the table
                // only when it exists.
                texture_list_view.Source = new SwatchTextureTableSource(this);
            }
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            export_button.Activated += OnExportButtonClicked;
            import_button.Activated += OnImportButtonClicked;
            make_blank_button.Activated += OnMakeBlankButtonClicked;
            Localization.LanguageChanged += Localization_LanguageChanged;

            UpdateLabels();
        }

        public override void ViewWillDisappear()
        {
            base.ViewWillDisappear();

            export_button.Activated -= OnExportButtonClicked;
            import_button.Activated -= OnImportButtonClicked;
            make_blank_button.Activated -= OnMakeBlankButtonClicked;
            Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        public Sims4SwatchContent Swatch
        {
            get
            {
                return swatch;
            }
            set
            {
                // Reassigning the same swatch returns early, so Swatch_OnPropertyChanged is never
                // attached twice.
                if (swatch == value)
                    return;
                if (swatch != null)
                {
                    swatch.PropertyChanged -= Swatch_OnPropertyChanged;
                }
                swatch = value;
                // Setting null only detaches the old swatch; the list and previews keep what they
                // showed.
                if (swatch != null)
                {
                    swatch.PropertyChanged += Swatch_OnPropertyChanged;
                    if (texture_list_view != null)
                    {
                        texture_list_view.ReloadData();
                        // Selects the first row without extending the selection; UpdatePreview
                        // then draws whatever SelectedTexture holds.
                        texture_list_view.SelectRow(0, false);
                    }
                    UpdatePreview();
                }
            }
        }

        private void UpdatePreview()
        {
            // Make blank is hidden when nothing is selected or the selected texture cannot
            // generate a blank. The null check short-circuits before CanGenerateBlank is read.
            make_blank_button.Hidden = swatch?.SelectedTexture == null || !swatch.SelectedTexture.CanGenerateBlank;

            if (Swatch?.SelectedTexture != null)
            {
                // Each old NSImage is disposed before its replacement, releasing the native image
                // at once. A null Bitmap or MaskBitmap leaves that view empty.
                texture_preview.Image?.Dispose();
                texture_preview.Image = Swatch.SelectedTexture.Image.Bitmap?.ToNSImage();
                if (Swatch.SelectedTexture.Image.HasMask)
                {
                    mask_preview.Hidden = false;
                    mask_preview.Image?.Dispose();
                    mask_preview.Image = Swatch.SelectedTexture.Image.MaskBitmap?.ToNSImage();
                }
                else
                {
                    // Hidden but not cleared: the mask view keeps its previous image until a
                    // masked texture replaces it.
                    mask_preview.Hidden = true;
                }
            }
            else
            {
                texture_preview.Image?.Dispose();
                texture_preview.Image = null;
                mask_preview.Image?.Dispose();
                mask_preview.Image = null;
            }
        }

        private void Swatch_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // nameof yields the plain name "SelectedTexture"; all other property changes are
            // ignored.
            if (e.PropertyName == nameof(Swatch.SelectedTexture))
            {
                BeginInvokeOnMainThread(UpdatePreview);
            }
        }

        [Outlet]
        AppKit.NSButton export_button { get; set; }

        [Outlet]
        AppKit.NSButton import_button { get; set; }

        [Outlet]
        AppKit.NSTextField label_textures { get; set; }

        [Outlet]
        AppKit.NSButton make_blank_button { get; set; }

        [Outlet]
        AppKit.NSImageView mask_preview { get; set; }

        [Outlet]
        AppKit.NSTableView texture_list_view { get; set; }

        [Outlet]
        AppKit.NSImageView texture_preview { get; set; }

        /// <summary>
        /// Disposes each outlet's native wrapper and nulls the property.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (export_button != null)
            {
                export_button.Dispose();
                export_button = null;
            }

            if (import_button != null)
            {
                import_button.Dispose();
                import_button = null;
            }

            if (label_textures != null)
            {
                label_textures.Dispose();
                label_textures = null;
            }

            if (mask_preview != null)
            {
                mask_preview.Dispose();
                mask_preview = null;
            }

            if (texture_list_view != null)
            {
                texture_list_view.Dispose();
                texture_list_view = null;
            }

            if (texture_preview != null)
            {
                texture_preview.Dispose();
                texture_preview = null;
            }

            if (make_blank_button != null)
            {
                make_blank_button.Dispose();
                make_blank_button = null;
            }
        }
    }
}
