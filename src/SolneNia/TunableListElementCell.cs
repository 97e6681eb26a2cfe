/*
 * Puts a circular plus button at the end of a list element's row; pressing it runs the model's
 * AddCommand with the model itself as parameter. The button is made once per cell in the
 * constructor. OnAdd appends it to RootView and hooks its handler, and OnRemove takes both away
 * again, so each add and remove pair leaves the stack as it found it.
 */
using System;
using AppKit;
using Foundation;
using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
	[Register("TunableListElementCell")]
    public class TunableListElementCell : BasicTunableEditorCellBase<TunableListElementModel>
    {
        #region Constructors

        public TunableListElementCell(IntPtr handle)
            : base(handle)
        {
            // Built in code rather than as an outlet: 24 by 24 points, with the plus.circle system
            // symbol and an accessibility description.
            AddButton = new NSButton()
            {
                Image = NSImage.GetSystemSymbol("plus.circle", "Add an element"),
                BezelStyle = NSBezelStyle.Circular,
                Frame = new CoreGraphics.CGRect(0, 0, 24, 24)
            };
        }

        #endregion

        #region Overrides

        protected override void OnAdd()
        {
            base.OnAdd();

            // An insertion index equal to the current subview count puts the button after every
            // existing view; with two subviews it lands at index 2, third in the leading gravity.
            RootView.InsertView(AddButton, (nuint)RootView.Subviews.Length, NSStackViewGravity.Leading);
            AddButton.Activated += AddButton_Activated;
        }

        protected override void OnRemove()
        {
            base.OnRemove();

            // Taking the button out of the stack keeps a reused cell from gaining a second plus
            // button on its next OnAdd.
            RootView.RemoveView(AddButton);
            AddButton.Activated -= AddButton_Activated;
        }

        private void AddButton_Activated(object sender, EventArgs e)
        {
            ViewModel.AddCommand.Execute(ViewModel);
        }

        #endregion

        #region Properties

        public NSButton AddButton { get; set; }

        public override NSTextField Label => label;

		#endregion

        #region Outlets

        [Outlet]
        private NSTextField label { get; set; }

        [Outlet]
        private NSButton value { get; set; }

        private void ReleaseDesignerOutlets()
        {
            if (label != null)
            {
                label.Dispose();
                label = null;
            }

            if (value != null)
            {
                value.Dispose();
                value = null;
            }
        }

        #endregion
	}
}
