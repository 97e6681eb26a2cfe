/*
 * View showing one line of text in its Label outlet; SetText shows null as an empty string.
 */
using AppKit;
using Foundation;

namespace SolneNia
{
    [Register("MyCCItemCellView")]
    public partial class MyCCItemCellView : NSView
    {
        public MyCCItemCellView (System.IntPtr handle) : base (handle)
        {
        }

        public void SetText(string s)
        {
            Label.StringValue = s ?? "";
        }
    }
}
