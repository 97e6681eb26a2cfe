/*
 * Exposes its three designer outlets as the base class's Value, Label and CustomizeButton, and has
 * a handler that runs the view model's choose-value command with the view model itself as the
 * parameter.
 */
using System;
using AppKit;
using Foundation;

namespace SolneNia
{
    [Register("AudioReferenceCell")]
    public partial class AudioReferenceCell : ResourceKeyReferenceCell
    {
        public AudioReferenceCell (IntPtr handle)
            : base (handle)
        {
        }

        void Value_Activated (object sender, EventArgs e)
        {
            ViewModel.ChooseValueCommand.Execute (ViewModel);
        }

        public override NSButton Value => value;
        public override NSTextField Label => label_name;
        public override NSButton CustomizeButton => customize;
    }
}
