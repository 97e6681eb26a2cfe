/*
 * Group header whose content is a plain string: setting ViewModel writes it into the first text
 * field among the subviews, with null shown as empty.
 */
using System;
using AppKit;
using Foundation;
using System.Linq;

namespace SolneNia
{
    [Register("TuningEditorItemGroupHeader")]
    public partial class TuningEditorItemGroupHeader : NSView
    {
        string viewModel;

        public TuningEditorItemGroupHeader (IntPtr handle) : base (handle)
        {
        }

        /// <summary>
        /// Searched anew on each access; null if there is no text field subview.
        /// </summary>
        public NSTextField Label => this.EnumerateSubviews ().OfType<NSTextField> ().FirstOrDefault ();

        public string ViewModel
        {
            get => viewModel;
            set
            {
                viewModel = value;

                Label.StringValue = ViewModel ?? "";
            }
        }
    }
}
