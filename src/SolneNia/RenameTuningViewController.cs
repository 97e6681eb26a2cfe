/*
 * Runs a rename sheet. When the view appears, the text field is filled from Name, the OK title is
 * localized and the button handlers are attached. OK writes the edited text back to Name before
 * ending the sheet, so the caller reads the new name after an OK response. Cancel leaves Name
 * unchanged, and the handlers are removed when the view disappears.
 */
using AppKit;
using Foundation;
using SolneNia.Resources;
using System;

namespace SolneNia
{
    [Register("RenameTuningViewController")]
    public class RenameTuningViewController : NSViewController
    {
        /// <summary>
        /// Set by the caller before the sheet is shown; a null value shows as an empty field.
        /// </summary>
        public string Name { get; set; }

        [Outlet]
        private NSButton add_button { get; set; }

        [Outlet]
        private NSButton cancel_button { get; set; }

        [Outlet]
        private NSTextField name { get; set; }

        public RenameTuningViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
            name.StringValue = Name ?? string.Empty;
            // Localized only when the view appears; nothing here subscribes to language changes,
            // so the title won't change while the sheet is open.
            add_button.Title = Strings.main_ok;
            add_button.Activated += Add_button_Activated;
            cancel_button.Activated += Cancel_button_Activated;
        }

        private void Cancel_button_Activated(object sender, EventArgs e)
        {
            View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.Cancel);
        }

        private void Add_button_Activated(object sender, EventArgs e)
        {
            // Stored before EndSheet, so the OK handling already sees the edited name.
            Name = name.StringValue;
            View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.OK);
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            add_button.Activated -= Add_button_Activated;
            cancel_button.Activated -= Cancel_button_Activated;
        }

        private void ReleaseDesignerOutlets()
        {
            if (name != null)
            {
                name.Dispose();
                name = null;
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
        }
    }
}
