/*
 * Runs a sheet that collects a name and a class for a new tuning document, writing both into a
 * NewTuningDocumentViewModel that the caller supplies. Each time the view appears, it localizes
 * the label, refills the class pop-up from ViewModel.ClassNames, preselects
 * ViewModel.SelectedClass and subscribes its handlers. On disappearing it unsubscribes them, so
 * repeated showings don't stack handlers. The class choice is written to the view model as soon as
 * the pop-up changes, so it stays set even after Cancel. Add copies the typed name into the view
 * model and ends the sheet with OK.
 */
using AppKit;
using Foundation;
using SolneNia.Resources;
using SolneNia.TuningEditor.Models;
using System;
using System.Linq;

namespace SolneNia
{
    [Register("AddTuningViewController")]
    public class AddTuningViewController : NSViewController
    {
        public string Name { get; set; }

        /// <summary>
        /// Must be set before the view appears, because ViewWillAppear reads ClassNames and
        /// SelectedClass from it.
        /// </summary>
        public NewTuningDocumentViewModel ViewModel { get; set; }

        [Outlet]
        private NSButton add_button { get; set; }

        [Outlet]
        private NSButton cancel_button { get; set; }

        [Outlet]
        private NSPopUpButton class_popup_button { get; set; }

        [Outlet]
        private NSTextField label_class { get; set; }

        [Outlet]
        private NSTextField label_name { get; set; }

        [Outlet]
        private NSTextField new_tuning_name { get; set; }

        public AddTuningViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();

            class_popup_button.Activated -= Class_popup_button_Activated;
            add_button.Activated -= Add_button_Activated;
            cancel_button.Activated -= Cancel_button_Activated;
            Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            Translate();

            // Clearing first keeps items from an earlier showing from being added a second time.
            class_popup_button.RemoveAllItems();

            foreach (var className in ViewModel.ClassNames)
            {
                class_popup_button.AddItem(className.Name);
            }

            // Items were added in ClassNames order, so an item's list index is also its pop-up
            // index.
            class_popup_button.SelectItem(ViewModel.ClassNames.IndexOf(ViewModel.SelectedClass));

            // Each subscription here is paired with a removal in ViewDidDisappear.
            class_popup_button.Activated += Class_popup_button_Activated;
            add_button.Activated += Add_button_Activated;
            cancel_button.Activated += Cancel_button_Activated;
            Localization.LanguageChanged += Localization_LanguageChanged;
        }

        private void Localization_LanguageChanged(object sender, EventArgs e)
        {
            Translate();
        }

        private void Cancel_button_Activated(object sender, EventArgs e)
        {
            // Ends the sheet on its parent window with Cancel, leaving ViewModel.Name unchanged.
            View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.Cancel);
        }

        private void Add_button_Activated(object sender, EventArgs e)
        {
            // The name is stored before the sheet ends, so whoever handles the OK response can
            // already read it.
            ViewModel.Name = new_tuning_name.StringValue;
            View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.OK);
        }

        private void Class_popup_button_Activated(object sender, EventArgs e)
        {
            // IndexOfSelectedItem is -1 when nothing is selected; ElementAtOrDefault then returns
            // the default value instead of throwing.
            ViewModel.SelectedClass = ViewModel.ClassNames.ElementAtOrDefault((int)class_popup_button.IndexOfSelectedItem);
        }

        private void Translate()
        {
            // Only the name label is localized here; label_class keeps its designer text.
            label_name.StringValue = Strings.editor_catalog_name;
        }

        /// <summary>
        /// Disposes each outlet that is set and then nulls it, so a second call finds nothing left
        /// to release.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (class_popup_button != null)
            {
                class_popup_button.Dispose();
                class_popup_button = null;
            }

            if (new_tuning_name != null)
            {
                new_tuning_name.Dispose();
                new_tuning_name = null;
            }

            if (add_button != null)
            {
                add_button.Dispose();
                add_button = null;
            }

            if (cancel_button != null)
            {
                cancel_button.Dispose();
                cancel_button = null;
            }

            if (label_class != null)
            {
                label_class.Dispose();
                label_class = null;
            }

            if (label_name != null)
            {
                label_name.Dispose();
                label_name = null;
            }
        }
    }
}
