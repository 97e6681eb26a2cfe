/*
 * Shows and edits the textures of one wall swatch. Setting Swatch attaches the swatch, fills two
 * segmented pickers with its wall textures and wall entries, and selects the current ones; picker
 * clicks then write the choice back to the swatch. A SelectedTexture change on the swatch
 * refreshes the preview image, and the import, export and export-all buttons run commands on the
 * swatch or its parent. Button and language handlers are tied to ViewWillAppear and
 * ViewWillDisappear, while the picker and swatch handlers follow the swatch assignment.
 */
namespace SolneNia

{

    using AppKit;



    using Foundation;

    using SolneNia.Resources;

    using SolneNia.ViewModels.BuildBuy;

    using SolneNia.ViewModels.Generic;

    using System;

    using System.Drawing;

    using System.Linq;



    [Register("WallTextureEditorViewController")]

    public class WallTextureEditorViewController : NSViewController, BRADATO.ISwatchViewController

    {

        #region Constructors



        /// <summary>
        /// Held as WallSwatchContent. WallSwatch and Swatch both return it; Swatch types it as
        /// general swatch content.
        /// </summary>
        private WallSwatchContent swatch;



        public WallTextureEditorViewController(IntPtr handle)



            : base(handle)

        {

        }



        #endregion Constructors



        private void Localization_LanguageChanged(object sender, EventArgs e)

        {

            // Relabelling is queued on the main thread because it changes AppKit controls.
            BeginInvokeOnMainThread(UpdateLabels);

        }



        public void UpdateLabels()

        {

            TextureLabel.StringValue = Strings.editor_texture_header;

            ImportButton.Title = Strings.editor_import;

            ExportButton.Title = Strings.editor_export;

            ExportAllButton.Title = Strings.editor_export_all;

            

        }



        private void OnExportButtonClicked(object sender, EventArgs e)

        {

            Swatch.ExportTextureCommand.Execute(this);

        }



        private void OnImportButtonClicked(object sender, EventArgs e)

        {

            Swatch.ImportTextureCommand.Execute(this);

        }



        /// <summary>
        /// Batch export runs on the swatch's parent, which must be a WallPatternStandalone, or the
        /// cast throws.
        /// </summary>
        private void ExportAllButton_Activated(object sender, EventArgs e)

        {

            ((WallPatternStandalone)Swatch.Parent).Batch.BatchExportCommand.Execute(this);

        }



        /// <summary>
        /// Runs the swatch's blank-texture command with this controller as the parameter.
        /// </summary>
        private void OnMakeBlankButtonClicked(object sender, EventArgs e)

        {

            Swatch.BlankTextureCommand.Execute(this);

        }



        #region NSViewController



        public override void ViewDidLoad()

        {

            base.ViewDidLoad();



        }



        public override void ViewWillAppear()

        {

            base.ViewWillAppear();



            // Subscribed here and removed in ViewWillDisappear, so repeated appearances do not
            // stack handlers.
            ExportButton.Activated += OnExportButtonClicked;

            ImportButton.Activated += OnImportButtonClicked;

            ExportAllButton.Activated += ExportAllButton_Activated;

            Localization.LanguageChanged += Localization_LanguageChanged;

            UpdateLabels();

            // Draws the preview from the swatch's current selected texture.
            UpdatePreview();

        }



        public override void ViewWillDisappear()

        {

            base.ViewWillDisappear();



            ExportButton.Activated -= OnExportButtonClicked;

            ImportButton.Activated -= OnImportButtonClicked;

            ExportAllButton.Activated -= ExportAllButton_Activated;

            Localization.LanguageChanged -= Localization_LanguageChanged;

        }



        #endregion



        #region Properties



        public WallSwatchContent WallSwatch

        {

            get { return swatch; }

        }



        public Sims4SwatchContent Swatch

        {

            get

            {

                return swatch;

            }



            set

            {

                // Assigning the same swatch again only refreshes the preview and keeps the
                // existing subscriptions.
                if (swatch == value)

                {

                    UpdatePreview();

                    return;

                }



                if (swatch != null)

                {

                    // Detaches the old swatch and the picker handlers before the pickers are
                    // rebuilt for the new swatch.
                    swatch.PropertyChanged -= Swatch_OnPropertyChanged;

                    WallTextureSizePicker.Activated -= WallTextureSizePicker_Activated;

                    WallTextureTypePicker.Activated -= WallTextureTypePicker_Activated;

                }

                

                // The value must be a WallSwatchContent or null; any other swatch type makes the
                // cast throw.
                swatch = (WallSwatchContent)value;

                if (swatch != null)

                {

                    swatch.PropertyChanged += Swatch_OnPropertyChanged;



                    // texture picker

                    WallTextureTypePicker.SegmentCount = swatch.WallTextures.Count();



                    // Segment i is labelled with texture i, so a segment index maps straight back
                    // into WallTextures in WallTextureTypePicker_Activated.
                    for (int i = 0; i < swatch.WallTextures.Count(); i++)

                    {

                        WallTextureTypePicker.SetLabel(swatch.WallTextures[i].Name, i);

                    }

                    // IndexOf gives -1 when the selected texture is not in the list.
                    WallTextureTypePicker.SelectedSegment = swatch.WallTextures.IndexOf(swatch.SelectedWallTexture);



                    // entry picker

                    WallTextureSizePicker.SegmentCount = swatch.WallEntries.Count();

                    // Uses the same index mapping for wall entries, labelled with their localized
                    // names.
                    for (int i = 0; i < swatch.WallEntries.Count(); i++)

                    {

                        WallTextureSizePicker.SetLabel(swatch.WallEntries[i].LocalizedName, i);

                    }

                    WallTextureSizePicker.SelectedSegment = swatch.WallEntries.IndexOf(swatch.SelectedWallEntry);

                    

                    // Picker handlers are attached only after the segments and selections have
                    // been set up.
                    WallTextureSizePicker.Activated += WallTextureSizePicker_Activated;

                    WallTextureTypePicker.Activated += WallTextureTypePicker_Activated;

                    UpdatePreview();

                }

            }

        }



        private void WallTextureTypePicker_Activated(object sender, EventArgs e)

        {

            // ElementAtOrDefault gives null when no segment is selected or the index is out of
            // range, and that null is written to the swatch as it is.
            this.WallSwatch.SelectedWallTexture = this.WallSwatch.WallTextures.ElementAtOrDefault((int)WallTextureTypePicker.SelectedSegment);

        }

        private void WallTextureSizePicker_Activated(object sender, EventArgs e)

        {

            // Applies the same mapping from segment index to wall entry, with null for an
            // out-of-range index.
            this.WallSwatch.SelectedWallEntry = this.WallSwatch.WallEntries.ElementAtOrDefault((int)WallTextureSizePicker.SelectedSegment);

        }



        public Sims4SwatchTextureBase SelectedTexture

        {

            // Returns null while no swatch is set, and setting it then has no effect.
            get => swatch?.SelectedTexture;



            set

            {

                if (swatch != null)

                {

                    swatch.SelectedTexture = value;

                }

            }

        }



        [Outlet]

        private NSButton AutoResizeWallCheckbox { get; set; }



        [Outlet]

        private NSButton ExportAllButton { get; set; }



        [Outlet]

        private NSButton ExportButton { get; set; }



        [Outlet]

        private NSButton ImportButton { get; set; }



        [Outlet]

        private NSTextField TextureLabel { get; set; }



        [Outlet]

        private NSImageView TexturePreviewImage { get; set; }



        [Outlet]

        private NSSegmentedControl WallTextureSizePicker { get; set; }



        [Outlet]

        private NSSegmentedControl WallTextureTypePicker { get; set; }



        #endregion Properties



        #region Helpers



        /// <summary>

        /// Updates the preview image.

        /// </summary>

        private void UpdatePreview()

        {

            // Rebuilds the NSImage from the selected texture's bitmap on every call.
            TexturePreviewImage.Image = swatch.SelectedTexture.Image.Bitmap.ToNSImage();

        }



        /// <summary>

        /// Handles the. On property changed.

        /// </summary>

        /// <param name="sender">The sender.</param>

        /// <param name="e">The e.</param>

        private void Swatch_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)

        {

            // Only SelectedTexture changes refresh the preview. The refresh is queued on the main
            // thread because it sets an image view.
            switch (e.PropertyName)

            {

                case nameof(Sims4SwatchContent.SelectedTexture):

                    BeginInvokeOnMainThread(UpdatePreview);

                    break;

            }

        }



        #endregion Helpers



        /// <summary>
        /// Disposes and clears each outlet that is set.
        /// </summary>
        void ReleaseDesignerOutlets()

        {

            if (WallTextureTypePicker != null)

            {

                WallTextureTypePicker.Dispose();

                WallTextureTypePicker = null;

            }



            if (WallTextureSizePicker != null)

            {

                WallTextureSizePicker.Dispose();

                WallTextureSizePicker = null;

            }



            if (AutoResizeWallCheckbox != null)

            {

                AutoResizeWallCheckbox.Dispose();

                AutoResizeWallCheckbox = null;

            }



            if (TexturePreviewImage != null)

            {

                TexturePreviewImage.Dispose();

                TexturePreviewImage = null;

            }



            if (TextureLabel != null)

            {

                TextureLabel.Dispose();

                TextureLabel = null;

            }


            if (ImportButton != null)

            {

                ImportButton.Dispose();

                ImportButton = null;

            }

                        

            if (ExportButton != null)

            {

                ExportButton.Dispose();

                ExportButton = null;

            }



            if (ExportAllButton != null)

            {

                ExportAllButton.Dispose();

                ExportAllButton = null;

            }

        }

    }

}
