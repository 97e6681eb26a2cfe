/*
 * A collection view item that shows one palette tag in a label and removes that tag when its clear
 * button is pressed. Assigning ViewModel stores the tag and puts its ToString text in the label.
 * The button handler, attached in ViewDidLoad, runs the tag's RemoveTagCommand with the tag itself
 * as the argument.
 */
using System;
using Foundation;
using AppKit;

using System.Runtime.CompilerServices;
using CoreAnimation;
using CoreGraphics;
using SolneNia.Shared.ViewModels.Tools.ColorPalette;
using SolneNia.UI;

namespace SolneNia
{
    [Register ("ColorPaletteTagCollectionViewItem")]
    public class ColorPaletteTagCollectionViewItem : NSCollectionViewItem
    {
        PaletteTagViewModel viewModel;

        public ColorPaletteTagCollectionViewItem (IntPtr handle) : base (handle)
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // Subscribed once when the view loads, so the handler always acts on whatever
            // ViewModel holds at click time.
            ClearButton.Activated += ClearButton_Activated;
        }

        private void ClearButton_Activated(object sender, EventArgs e)
        {
            // A click before any tag is assigned does nothing.
            if(ViewModel is not null)
            {
                // The tag is passed as the command parameter, so the command learns which tag to
                // remove.
                ViewModel.RemoveTagCommand.Execute(ViewModel);
            }
        }

        public PaletteTagViewModel ViewModel
        {
            get => viewModel;
            set
            {
                viewModel = value;
                // The label shows the tag's ToString text, and it is refreshed only through this
                // setter.
                TagLabel.StringValue = value.ToString();
            }
        }

        [Outlet]
        NSButton ClearButton { get; set; }

        [Outlet]
        NSTextField TagLabel { get; set; }

        /// <summary>
        /// Disposes each outlet and nulls it, so a repeated call skips outlets that are already
        /// released.
        /// </summary>
        void ReleaseDesignerOutlets ()
        {
            if (ClearButton != null) {
                ClearButton.Dispose ();
                ClearButton = null;
            }

            if (TagLabel != null) {
                TagLabel.Dispose ();
                TagLabel = null;
            }
        }
    }
}
