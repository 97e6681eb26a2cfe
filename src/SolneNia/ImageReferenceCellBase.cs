/*
 * Extends the resource-key reference cell for images. The button shows a preview image, and a
 * separate label shows the selected file's name without its extension, with the full name as the
 * label's tooltip.
 */
using SolneNia.TuningEditor.Models.Document.Elements;
using System.ComponentModel;
using System.IO;

namespace SolneNia
{
    public abstract class ImageReferenceCellBase<T> : ResourceKeyReferenceCellBase<T> where T : ImageReferenceModel
    {
        public abstract AppKit.NSTextField ImageFilenameLabel { get; }

        public ImageReferenceCellBase(System.IntPtr handle) : base(handle)
        {
        }

        /// <summary>
        /// For example, "icons/tree.png" shows "tree" with the tooltip "icons/tree.png", while a
        /// blank or whitespace name clears both. This replaces the base UpdateTitle, so the button
        /// title is not set.
        /// </summary>
        protected override void UpdateTitle()
        {
            if (string.IsNullOrWhiteSpace(ViewModel.SelectedItemName))
            {
                ImageFilenameLabel.StringValue = string.Empty;
                ImageFilenameLabel.ToolTip = string.Empty;
            }
            else
            {
                ImageFilenameLabel.StringValue = Path.GetFileNameWithoutExtension(ViewModel.SelectedItemName);
                ImageFilenameLabel.ToolTip = ViewModel.SelectedItemName;
            }
        }

        protected override void OnAdd()
        {
            base.OnAdd();
            UpdateImage();
        }

        protected override void OnRemove()
        {
            base.OnRemove();
            // Recomputed from the current view model; the null-conditional chain yields null when
            // the model, preview or bitmap is missing, which clears the button image.
            UpdateImage();
        }

        private void UpdateImage()
        {
            Value.Image = ViewModel?.ImagePreview?.Bitmap?.ToNSImage();
        }

        /// <summary>
        /// Base is not called here, so the base Display and NeedsTuning label and font updates do
        /// not run for image cells, and SelectedItemName reaches UpdateTitle only through this
        /// switch.
        /// </summary>
        protected override void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ImageReferenceModel.ImagePreview):
                    UpdateImage();
                    break;
                case nameof(ImageReferenceModel.SelectedItemName):
                    UpdateTitle();
                    break;
            }
        }
    }
}
