/*
 * View controller exposing its designer outlets, a panel view plus save and delete buttons, as
 * public read-only properties.
 */
using AppKit;
using Foundation;
using System;

namespace SolneNia
{
    [Register("MyCCItemViewController")]
    public partial class MyCCItemViewController : NSViewController
    {
        public MyCCItemViewController (IntPtr handle) : base (handle)
        {
        }

        public NSView Panel => panel;
        public NSButton SaveButton => button_save;
        public NSButton DeleteButton => button_delete;
    }
}
