/*
 * Keeps a background colour well and a grid-lines checkbox in two-way sync with the shared
 * application settings. Each time the view is about to appear, it copies the stored values into
 * the controls and then subscribes to settings, language and control events; it drops those
 * subscriptions once the view has disappeared. A user edit writes back into the settings. A
 * settings change, whichever side made it, is pushed back into the matching control.
 */
using AppKit;
using Foundation;
using BRADATO;
using System;
using System.ComponentModel;

namespace SolneNia
{
    public partial class ModelViewerOptionsViewController : NSViewController
    {
        public ModelViewerOptionsViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
            // The colour is stored in the settings as a hex string and is parsed into a colour
            // here.
            color_picker_model_viewer_background.Color = NSColorParser.FromHex(Settings.Default.ModelViewerBackgroundColor);
            checkbox_gridlines.SetChecked(Settings.Default.ModelViewerShowGridLines);
            // Each subscription here is undone in ViewDidDisappear, so the appear and disappear
            // calls must stay paired or the handlers would be attached twice.
            Settings.Default.PropertyChanged += Default_PropertyChanged;
            Localization.LanguageChanged += Localization_LanguageChanged;
            checkbox_gridlines.Activated += Checkbox_Gridlines_Activated;
            color_picker_model_viewer_background.Activated += Color_Picker_Model_Viewer_Background_Activated;
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            Settings.Default.PropertyChanged -= Default_PropertyChanged;
            Localization.LanguageChanged -= Localization_LanguageChanged;
            checkbox_gridlines.Activated -= Checkbox_Gridlines_Activated;
            color_picker_model_viewer_background.Activated -= Color_Picker_Model_Viewer_Background_Activated;
        }

        private void Color_Picker_Model_Viewer_Background_Activated(object sender, EventArgs e)
        {
            // The colour is written back as hex with false as the second argument, and the
            // settings are saved at once; the grid-lines toggle only sets its value.
            Settings.Default.ModelViewerBackgroundColor = NSColorParser.ToHex(color_picker_model_viewer_background.Color, false);
            Settings.Default.Save();
        }

        private void Default_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the two properties that this view shows are handled; changes to any other
            // setting name are ignored.
            switch (e.PropertyName)
            {
                case nameof(Settings.Default.ModelViewerBackgroundColor):
                    color_picker_model_viewer_background.Color = NSColorParser.FromHex(Settings.Default.ModelViewerBackgroundColor);
                    break;
                case nameof(Settings.Default.ModelViewerShowGridLines):
                    checkbox_gridlines.SetChecked(Settings.Default.ModelViewerShowGridLines);
                    break;
            }
        }

        private void Localization_LanguageChanged(object sender, EventArgs e)
        {
            TranslateView();
        }

        void TranslateView()
        {

        }

        private void Checkbox_Gridlines_Activated(object sender, EventArgs e)
        {
            // Comparing with true turns any result other than true into false before it is stored.
            Settings.Default.ModelViewerShowGridLines = checkbox_gridlines.GetChecked() == true;
        }
    }
}
