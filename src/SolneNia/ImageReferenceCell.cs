/*
 * Connects three outlets from the interface file, a button, a label and a filename text field, to
 * the generic image-reference cell base, specialised to ImageReferenceModel. The base reaches them
 * only through the overridden properties, so the class adds no behaviour of its own. The Register
 * attribute makes the class known to the Objective-C runtime under that name, so archived cells
 * can map to it.
 */
using System;
using AppKit;
using Foundation;
using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
	[Register("ImageReferenceCell")]
    public class ImageReferenceCell : ImageReferenceCellBase<ImageReferenceModel>
    {
        #region Constructors

        public ImageReferenceCell(IntPtr handle)
            : base(handle)
        {
        }

        #endregion

        #region Properties

        public override NSButton Value => value;

        public override NSTextField Label => label;

        public override NSTextField ImageFilenameLabel => image_filename;

        #endregion

        #region Outlets

        [Outlet]
        private NSTextField image_filename { get; set; }

        [Outlet]
        private NSTextField label { get; set; }

        [Outlet]
        private NSButton value { get; set; }

        /// <summary>
        /// Disposes each outlet that is still set and then nulls it, so a second call finds nothing
        /// left to release.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (image_filename != null)
            {
                image_filename.Dispose();
                image_filename = null;
            }

            if (label != null)
            {
                label.Dispose();
                label = null;
            }

            if (value != null)
            {
                value.Dispose();
                value = null;
            }
        }

        #endregion
    }
}
