/*
 * Previews a swatch's catalog thumbnail and runs its manager's export, import and clear commands
 * from three buttons. Assigning Swatch moves four subscriptions from the old swatch to the new
 * one: the manager's PropertyChanged and each command's CanExecuteChanged. It then refreshes the
 * preview and button states. Button and language handlers are attached in ViewWillAppear and
 * detached in ViewDidDisappear, so they stay paired across repeated appearances.
 */
using System;
using AppKit;
using Foundation;
using SolneNia;
using SolneNia.ViewModels.Generic;
using SolneNia.Core;
using SolneNia.Resources;

namespace BRADATO
{
    [Register("CatalogThumbnailViewController")]
    public class CatalogThumbnailViewController : NSViewController, ISwatchViewController
    {
        Sims4SwatchContent swatch;

        public CatalogThumbnailViewController(IntPtr handle) : base(handle)
        {
        }

        private void Localization_LanguageChanged(object sender, EventArgs e)
        {
            BeginInvokeOnMainThread(UpdateLabels);
        }

        private void UpdateLabels()
        {
            import_button.Title = Strings.editor_import;
            export_button.Title = Strings.editor_export;
            clear_button.Title = Strings.warehouse_list_clear;
        }

        private void OnExportButtonClicked(object sender, EventArgs e)
        {
            // The controller is the command parameter. Swatch is dereferenced without a check, so
            // a click with no swatch assigned throws NullReferenceException.
            Swatch.CatalogThumbnailManager.ExportCatalogThumbnailCommand.Execute(this);
        }

        private void OnImportButtonClicked(object sender, EventArgs e)
        {
            Swatch.CatalogThumbnailManager.ImportCatalogThumbnailCommand.Execute(this);
        }

        private void OnClearButtonClicked(object sender, EventArgs e)
        {
            Swatch.CatalogThumbnailManager.ClearCatalogThumbnailCommand.Execute(this);
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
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

        public Sims4SwatchContent Swatch
        {
            get
            {
                return swatch;
            }
            set
            {
                // Same-swatch assignment returns early, so handlers are never attached twice to
                // one manager.
                if (swatch == value)
                    return;
                if (swatch != null)
                {
                    // The old handlers must be removed while the field still holds the old swatch;
                    // once it is replaced, they could no longer be detached.
                    swatch.CatalogThumbnailManager.PropertyChanged -= Swatch_OnPropertyChanged;
                    swatch.CatalogThumbnailManager.ExportCatalogThumbnailCommand.CanExecuteChanged -= CanExecuteChanged;
                    swatch.CatalogThumbnailManager.ImportCatalogThumbnailCommand.CanExecuteChanged -= CanExecuteChanged;
                    swatch.CatalogThumbnailManager.ClearCatalogThumbnailCommand.CanExecuteChanged -= CanExecuteChanged;
                }
                swatch = value;
                if (swatch != null)
                {
                    swatch.CatalogThumbnailManager.PropertyChanged += Swatch_OnPropertyChanged;
                    swatch.CatalogThumbnailManager.ExportCatalogThumbnailCommand.CanExecuteChanged += CanExecuteChanged;
                    swatch.CatalogThumbnailManager.ImportCatalogThumbnailCommand.CanExecuteChanged += CanExecuteChanged;
                    swatch.CatalogThumbnailManager.ClearCatalogThumbnailCommand.CanExecuteChanged += CanExecuteChanged;
                }
                // These refreshes also run when the new value is null. The preview is cleared,
                // while UpdateButtons leaves the buttons' Enabled states unchanged.
                UpdatePreview();
                UpdateButtons();
            }
        }

        private void UpdatePreview()
        {
            // Null-conditionals cover a missing swatch, manager or thumbnail, and any of these
            // clears the image view. The previous image is disposed in both branches.
            if (Swatch?.CatalogThumbnailManager?.CatalogThumbnail != null)
            {
                image_view.Image?.Dispose();
                image_view.Image =  Swatch.CatalogThumbnailManager.CatalogThumbnail.ToNSImage();
            }
            else
            {
                image_view.Image?.Dispose();
                image_view.Image = null;
            }
        }

        private void UpdateButtons()
        {
            if (Swatch != null)
            {
                // Each button mirrors its own command's CanExecute, evaluated with the same
                // controller argument the click handlers pass to Execute.
                clear_button.Enabled = Swatch.CatalogThumbnailManager.ClearCatalogThumbnailCommand.CanExecute(this);
                export_button.Enabled = Swatch.CatalogThumbnailManager.ExportCatalogThumbnailCommand.CanExecute(this);
                import_button.Enabled = Swatch.CatalogThumbnailManager.ImportCatalogThumbnailCommand.CanExecute(this);
            }
        }

        private void CanExecuteChanged(object sender, EventArgs e)
        {
            // Whichever command raised the event, all three buttons are re-read, so one handler
            // serves every command.
            UpdateButtons();
        }

        private void Swatch_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // nameof on the nested path yields just "CatalogThumbnail". The preview update is
            // queued on the main thread because it touches the image view.
            if (e.PropertyName == nameof(Swatch.CatalogThumbnailManager.CatalogThumbnail))
            {
                BeginInvokeOnMainThread(UpdatePreview);
            }
        }

        [Outlet]
        AppKit.NSButton clear_button { get; set; }

        [Outlet]
        AppKit.NSButton export_button { get; set; }

        [Outlet]
        AppKit.NSImageView image_view { get; set; }

        [Outlet]
        AppKit.NSButton import_button { get; set; }

        /// <summary>
        /// Disposes each outlet's native wrapper and nulls the property.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (clear_button != null)
            {
                clear_button.Dispose();
                clear_button = null;
            }

            if (export_button != null)
            {
                export_button.Dispose();
                export_button = null;
            }

            if (image_view != null)
            {
                image_view.Dispose();
                image_view = null;
            }

            if (import_button != null)
            {
                import_button.Dispose();
                import_button = null;
            }
        }
    }
}
