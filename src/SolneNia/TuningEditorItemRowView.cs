/*
 * Row view for a tuning editor item: setting ViewModel shows the item's DisplayName in the first
 * text field among the subviews, which is searched anew on each access.
 */
using System;
using AppKit;
using Foundation;
using SolneNia.TuningEditor.Models;
using System.Linq;

namespace SolneNia
{
    [Register("TuningEditorItemRowView")]
    public partial class TuningEditorItemRowView : NSView
    {
        TuningEditorItem viewModel;

        public TuningEditorItemRowView (IntPtr handle) : base (handle)
        {
        }

        public NSTextField Label => this.EnumerateSubviews ().OfType<NSTextField> ().FirstOrDefault ();

        public TuningEditorItem ViewModel
        {
            get => viewModel;
            set
            {
                viewModel = value;

                // A null view model passes null straight to StringValue.
                Label.StringValue = ViewModel?.DisplayName;
            }
        }
    }
}
