/*
 * Runs a sheet that asks for a code string. OK and Cancel end the sheet on its parent window with
 * an OK or Cancel response, and the caller reads CheatCode afterwards. Button handlers are
 * attached in ViewWillAppear and removed in ViewDidDisappear, so each showing subscribes them
 * once.
 */
using Foundation;
using System;
using System.CodeDom.Compiler;
using AppKit;

namespace SolneNia
{
    [Register ("BRADATOCheatCodeViewController")]
    public partial class BRADATOCheatCodeViewController : NSViewController
    {
        public BRADATOCheatCodeViewController (IntPtr handle) : base (handle)
        {
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            ok_button.Activated += Ok_Button_Activated;
            cancel_button.Activated += Cancel_Button_Activated;
            // A carriage-return key equivalent lets the Return key press OK.
            ok_button.KeyEquivalent = "\r";
            code_text_field.BecomeFirstResponder();
        }

        public override void ViewDidAppear()
        {
            base.ViewDidAppear();
            // Focus is requested again once the view is on screen, and the text is selected, so
            // typing replaces any earlier code.
            code_text_field.BecomeFirstResponder();
            code_text_field.SelectText(this);

        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();

            ok_button.Activated -= Ok_Button_Activated;
            cancel_button.Activated -= Cancel_Button_Activated;
        }

        private void Ok_Button_Activated(object sender, EventArgs e)
        {
            View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.OK);
        }

        private void Cancel_Button_Activated(object sender, EventArgs e)
        {
            View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.Cancel);
        }

        public string CheatCode
        {
            get
            {
                // Returns null when the text field outlet is not connected.
                return code_text_field?.StringValue;
            }
        }
    }
}
