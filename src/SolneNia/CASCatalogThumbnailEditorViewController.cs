/*
 * Edits the catalog thumbnail gender of a CAS swatch. A two-segment control maps segment 0 to
 * female and segment 1 to male, and it writes the choice to the swatch's thumbnail manager.
 * Assigning Swatch casts it to CASSwatch, sets the control from the manager and passes the same
 * swatch to every child controller that implements ISwatchViewController. The language-change and
 * control handlers are attached in ViewWillAppear and removed in ViewDidDisappear.
 */
using Foundation;
using System;
using System.Linq;
using BRADATO;
using SolneNia.Resources;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.Warehouse;
using SolneNia.ViewModels.Thumbnails;
using AppKit;

namespace SolneNia
{
    [Register ("CASCatalogThumbnailEditorViewController")]
    public partial class CASCatalogThumbnailEditorViewController : NSViewController, ISwatchViewController
    {
        #region Fields

        private CASSwatch swatch;

        #endregion

        #region Constructors

        public CASCatalogThumbnailEditorViewController (IntPtr handle) : base (handle)
        {
        }

        #endregion

        #region Events

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
        }

        private void Localization_LanguageChanged(object sender, EventArgs e)
        {
            // The label update is queued on the main thread, where AppKit controls must be
            // changed.
            BeginInvokeOnMainThread(UpdateLabels);
        }

        private void UpdateLabels()
        {
            editor_catalog_thumbnail_header.StringValue = Strings.editor_catalog_thumbnail_header;
            cas_thumbnail_gender_control.SetLabel(Strings.cas_tag_female, 0);
            cas_thumbnail_gender_control.SetLabel(Strings.cas_tag_male, 1);
        }


        #endregion

        #region Properties

        public CASThumbnailManager ThumbnailManager
        {
            get
            {
                // Null when no swatch is set. The cast throws if the swatch's manager is not a
                // CASThumbnailManager.
                return (CASThumbnailManager)Swatch?.CatalogThumbnailManager;
            }
        }

        public Sims4SwatchContent Swatch
        {
            get { return swatch; }
            set
            {
                if (swatch == value)
                    return;

                // The cast throws InvalidCastException for a swatch that is not a CASSwatch, and
                // the field keeps its old value.
                swatch = (CASSwatch)value;

                if (value != null)
                {
                    // Example: if IsFemale is true, segment 0 is selected. If HasOpposite is
                    // false, the control is hidden and the gender cannot be switched.
                    cas_thumbnail_gender_control.SelectedSegment = (nint)(this.ThumbnailManager.IsFemale ? 0 : 1);
                    cas_thumbnail_gender_control.Hidden = !this.ThumbnailManager.HasOpposite;
                }

                // Children receive the value even when it is null, so they are cleared along with
                // this controller.
                foreach (var child in ChildViewControllers.OfType<ISwatchViewController>())
                    child.Swatch = value;
            }
        }


        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            Localization.LanguageChanged += Localization_LanguageChanged;

            cas_thumbnail_gender_control.Activated += Cas_Thumbnail_Gender_Control_Activated;

            UpdateLabels();
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();

            Localization.LanguageChanged -= Localization_LanguageChanged;

            cas_thumbnail_gender_control.Activated -= Cas_Thumbnail_Gender_Control_Activated;
        }

        private void Cas_Thumbnail_Gender_Control_Activated(object sender, EventArgs e)
        {
            // Segment 0 means female, and any other selected segment sets IsFemale to false.
            this.ThumbnailManager.IsFemale = cas_thumbnail_gender_control.SelectedSegment == 0;
        }

        #endregion
    }
}
