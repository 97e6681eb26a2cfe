/*
 * A text field that finishes editing when Return or Tab is released, and flags itself to refuse
 * first-responder status whenever it is asked to take focus.
 */
using System;
using Foundation;
using System.CodeDom.Compiler;
using AppKit;

namespace SolneNia
{
    [Register ("BRADATOTextField")]
    public class BRADATOTextField : NSTextField
    {

        public BRADATOTextField (NSCoder coder) : base (coder)
        {

        }

        public BRADATOTextField ()
        {

        }

        public BRADATOTextField (CoreGraphics.CGRect frameRect) : base (frameRect)
        {

        }

        protected BRADATOTextField (NSObjectFlag t) : base (t)
        {

        }

        protected internal BRADATOTextField (IntPtr handle) : base (handle)
        {

        }

        public override void KeyUp (NSEvent theEvent)
        {
            base.KeyUp (theEvent);
            // The raw key code is cast to NSKey so Return and Tab can be compared by name; any
            // other key gets only the base handling.
            var key = (NSKey)theEvent.KeyCode;
            if (key == NSKey.Return || key == NSKey.Tab)
            {
                // Focus is given up first and editing is then ended with the active field editor,
                // so the edited value is committed.
                ResignFirstResponder ();
                EndEditing (CurrentEditor);
            }
        }

        public override bool ResignFirstResponder ()
        {
            return base.ResignFirstResponder ();
        }

        public override bool BecomeFirstResponder ()
        {
            // The flag is set before the base call, so once the field has taken focus it is marked
            // to refuse becoming first responder afterwards.
            RefusesFirstResponder = true;
            return base.BecomeFirstResponder ();
        }
    }
}
