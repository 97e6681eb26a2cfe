/*
 * Shows a header and a message with a button that copies the message to the general pasteboard.
 * Set Header and Message before the view appears, because they are copied into the controls only
 * in ViewWillAppear; a null value shows as empty text.
 */
using Foundation;
using System;
using System.CodeDom.Compiler;
using AppKit;
using SolneNia.Resources;

namespace SolneNia
{
    [Register ("BRADATOInfoBox")]
    public partial class BRADATOInfoBox : NSViewController
    {
        public BRADATOInfoBox (IntPtr handle) : base (handle)
        {
        }

        public string Message { get; set; }

        public string Header { get; set; }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            copy_button.Activated += Copy_Button_Activated;

            text_view.Value = Message ?? string.Empty;
            header_label.StringValue = Header ?? string.Empty;
            copy_button.Title = Strings.error_report_copy_button;
        }

        public override void ViewWillDisappear()
        {
            base.ViewWillDisappear();

            copy_button.Activated -= Copy_Button_Activated;
        }

        private void Copy_Button_Activated(object sender, EventArgs e)
        {
            var pasteboard = NSPasteboard.GeneralPasteboard;

            // Declaring the string type first claims the pasteboard, which replaces whatever it
            // held before the message is written.
            pasteboard.DeclareTypes(new string[] { (string)NSPasteboard.NSStringType }, null);
            pasteboard.SetStringForType(Message, (string)NSPasteboard.NSStringType);
        }
    }
}
