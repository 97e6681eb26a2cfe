/*
 * Shows the tuning attached to a swatch as a button titled with the tuning name, together with
 * delete and customise buttons, and forwards clicks to commands on the swatch root's tuning
 * editor. Setting Swatch moves the PropertyChanged subscription to the new editor and refreshes
 * the buttons; every editor change refreshes them again. Button and language handlers stay
 * attached only between ViewWillAppear and ViewDidDisappear.
 */
using AppKit;
using Foundation;
using System;
using SolneNia.ViewModels.Generic;
using SolneNia.Shared;
using BRADATO;
using System.ComponentModel;
using SolneNia.Resources;

namespace SolneNia
{
    public partial class SwatchTuningPickerViewController : NSViewController, ISwatchViewController
    {
        Sims4SwatchContent swatch;
        public Sims4SwatchContent Swatch
        {
            get => swatch;
            set
            {
                // The old handler is removed through TuningEditor while the field still holds the
                // old swatch, which is why this step comes before the field is replaced.
                if (swatch != null)
                {
                    TuningEditor.PropertyChanged -= TuningEditor_PropertyChanged;
                }

                swatch = value;

                if (swatch != null)
                {
                    TuningEditor.PropertyChanged += TuningEditor_PropertyChanged;
                }

                // Refresh runs even when the new swatch is null, but it then returns early and
                // leaves the buttons as they were.
                Refresh();
            }
        }

        void TuningEditor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Refresh();
        }

        void Refresh()
        {
            var editor = TuningEditor;
            if (editor == null) return;
            // Each of the delete and customise buttons is hidden when its command cannot execute,
            // and with no tuning the select button gets an empty title.
            var enableDeleteTuning = !editor.ClearTuningCommand.CanExecute(null);
            var tuning_name = editor.Tuning?.Name ?? string.Empty;
            var enableCustomize = !editor.CustomizeTuningCommand.CanExecute(null);
            deleteButton.Hidden = enableDeleteTuning;
            selectTuningButton.Title = tuning_name;
            customizeTuningButton.Hidden = enableCustomize;
        }

        /// <summary>
        /// This is null when there is no swatch or when its root does not implement the
        /// tuning-editor interface.
        /// </summary>
        public IHasSwatchTuningEditor TuningRoot => swatch?.Root as IHasSwatchTuningEditor;
        public ISwatchTuningEditor TuningEditor => TuningRoot?.TuningEditor;

        public SwatchTuningPickerViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
        }

        private void SelectTuningButton_Activated(object sender, EventArgs e)
        {
            // Commands run with a null parameter, and a missing editor or command makes the click
            // do nothing.
            TuningEditor?.SetTuningCommand?.Execute(null);
        }

        private void DeleteButton_Activated(object sender, EventArgs e)
        {
            TuningEditor?.ClearTuningCommand?.Execute(null);
        }

        private void CustomizeTuningButton_Activated(object sender, EventArgs e)
        {
            TuningEditor?.CustomizeTuningCommand?.Execute(null);
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            customizeTuningButton.Activated -= CustomizeTuningButton_Activated;
            deleteButton.Activated -= DeleteButton_Activated;
            selectTuningButton.Activated -= SelectTuningButton_Activated;
            Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
            customizeTuningButton.Activated += CustomizeTuningButton_Activated;
            deleteButton.Activated += DeleteButton_Activated;
            selectTuningButton.Activated += SelectTuningButton_Activated;
            Localization.LanguageChanged += Localization_LanguageChanged;
            // Titles are set on every appearance, after the language handler is attached.
            Translate();
        }

        void Localization_LanguageChanged(object sender, EventArgs e)
        {
            Translate();
        }

        void Translate()
        {
            customizeTuningButton.Title = Strings.editor_customize_tuning;
            deleteButton.Title = Strings.editor_delete;
        }
    }
}
