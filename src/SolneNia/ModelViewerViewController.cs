/*
 * Shows a 3D scene view whose background colour follows a stored setting, together with an options
 * panel that a toggle button shows or hides. The scene is prepared once when the view loads. Each
 * appearance translates the label, applies the current colour and subscribes to language, setting
 * and button events, which are released again when the view disappears. The Scene property gives
 * other code access to the scene view outlet.
 */
using AppKit;
using Foundation;
using BRADATO;
using System;
using System.ComponentModel;
using static BRADATO.SKUtil;

namespace SolneNia
{
    public partial class ModelViewerViewController : NSViewController
    {
        public BRADATOSceneKitView Scene => scene;
        public ModelViewerViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // The scene is initialised once per loaded view, before any appearance sets its
            // background colour.
            BRADATO.SKUtil.Init3D(scene);
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
            TranslateView();
            scene.BackgroundColor = NSColorParser.FromHex(Settings.Default.ModelViewerBackgroundColor);
            Localization.LanguageChanged += Localization_LanguageChanged;
            Settings.Default.PropertyChanged += Default_PropertyChanged;
            button_options.Activated += Button_Options_Activated;
            // The panel's visibility is read from the button's current state, so it matches the
            // toggle even if the button was left on the last time the view was shown.
            panel_options.Hidden = (button_options.State != NSCellStateValue.On);
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            Localization.LanguageChanged -= Localization_LanguageChanged;
            Settings.Default.PropertyChanged -= Default_PropertyChanged;
            button_options.Activated -= Button_Options_Activated;
        }

        private void Default_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Only the background colour is reacted to here; other setting changes leave the
                // scene untouched.
                case nameof(Settings.Default.ModelViewerBackgroundColor):
                    scene.BackgroundColor = NSColorParser.FromHex(Settings.Default.ModelViewerBackgroundColor);
                    break;
            }
        }

        private void Localization_LanguageChanged(object sender, EventArgs e)
        {
            TranslateView();
        }

        void TranslateView()
        {
            label_options.StringValue = Resources.Strings.settings_title;
        }

        private void Button_Options_Activated(object sender, EventArgs e)
        {
            panel_options.Hidden = (button_options.State != NSCellStateValue.On);
        }
    }
}
