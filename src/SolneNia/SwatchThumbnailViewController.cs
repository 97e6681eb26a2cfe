/*
 * Container for swatch thumbnail editors. It shows a localized label and forwards each assigned
 * swatch to every child controller that implements ISwatchViewController. The language-change
 * handler is attached in ViewWillAppear and removed in ViewDidDisappear, so a hidden view receives
 * no label updates.
 */
using System;
using System.Linq;

using Foundation;
using AppKit;

using BRADATO;
using SolneNia.Resources;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Warehouse;
using SolneNia.ViewModels.CAS;

namespace SolneNia
{
    [Register("SwatchThumbnailViewController")]
    public partial class SwatchThumbnailViewController : NSViewController, ISwatchViewController
    {
        #region Fields

        private Sims4SwatchContent swatch;

        #endregion

        #region Constructors


        public SwatchThumbnailViewController(IntPtr handle) : base(handle)
        {
        }


        #endregion

        #region Events

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            Localization.LanguageChanged += Localization_LanguageChanged;
            // Labels are set on each appearance, so a language change made while the view was
            // hidden is still shown.
            UpdateLabels();
        }


        private void Localization_LanguageChanged(object sender, EventArgs e)
        {
            // Queued on the main thread, where AppKit labels must be set.
            BeginInvokeOnMainThread(UpdateLabels);
        }

        private void UpdateLabels()
        {
            swatch_thumbnail_label.StringValue = Strings.editor_swatch_thumbnail;
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();

            Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        #endregion

        #region Properties

        public Sims4SwatchContent Swatch
        {
            get
            {
                return swatch;
            }
            set
            {
                // There is no equality check, so assigning the same swatch again, including null,
                // pushes it to the children again.
                swatch = value;

                foreach (ISwatchViewController child in ChildViewControllers.OfType<ISwatchViewController>())
                {
                    child.Swatch = value;
                }
            }
        }

        #endregion
    }
}
