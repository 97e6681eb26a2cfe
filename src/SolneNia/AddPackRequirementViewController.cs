/*
 * Shows a sheet where the user picks one game pack from a popup and then confirms or cancels it.
 * ViewDidLoad fills the popup from the sorted pack list, leaving out None, and keeps the same list
 * in vals so a popup index maps straight to a pack. The choice is exposed through SelectedPackID
 * for whoever opened the sheet, and the OK and Cancel buttons end the sheet with the matching
 * modal response. Button and language handlers are attached in ViewWillAppear and detached in
 * ViewDidDisappear.
 */
using System;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Core;
using System.Linq;
using AppKit;
using Foundation;

namespace SolneNia
{
    [Register ("AddPackRequirementViewController")]
    public class AddPackRequirementViewController : AppKit.NSViewController
    {
		/// <summary>
		/// Parallel to the popup items: the item at index i names vals[i].
		/// </summary>
		private PackID[] vals;

        public AddPackRequirementViewController (IntPtr handle) : base (handle)
        {
        }

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

            // PackID.None is filtered out, so it can never be selected.
            vals = PackIDSorter.GetPackIDsSorted().Where(x => x != PackID.None).ToArray();

            // Clearing first makes item i the one added in loop pass i, which the icon lookup
            // below relies on.
            GamePackPopupButton.RemoveAllItems();

			for (int i = 0; i < vals.Length; i++)
			{
                PackID entry = vals[i];
				GamePackPopupButton.AddItem(Localization.Get($"{nameof (PackID)}_{entry}"));

				this.GamePackPopupButton.ItemAtIndex((nint)i).Image = PackIconCache.GetIcon((int)entry).ToNSImage();
			}

			// Preselects the first pack, so SelectedPackID holds a real pack even if the popup is
			// never touched.
			SelectedPackID = vals[0];
		}

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            GamePackPopupButton.Activated += GamePackPopupButton_Activated;
            OKButton.Activated += OnOkButtonClicked;
            CancelButton.Activated += OnCancelButtonClicked;

            Localization.LanguageChanged += Localization_LanguageChanged;
        }

		public override void ViewDidDisappear()
		{
            base.ViewDidDisappear();
            GamePackPopupButton.Activated -= GamePackPopupButton_Activated;
            OKButton.Activated -= OnOkButtonClicked;
            CancelButton.Activated -= OnCancelButtonClicked;

            Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        void Localization_LanguageChanged (object sender, EventArgs e)
        {
            UpdateLabels();
        }

        public void UpdateLabels()
        {
            GamePackLabel.StringValue = "Game Pack:";
        }

        public PackID SelectedPackID { get; set; }

        void GamePackPopupButton_Activated (object sender, EventArgs e)
        {
            var idx = GamePackPopupButton.IndexOfSelectedItem;

            // A negative index means no item is selected, so the choice falls back to the first
            // pack.
            if (idx < 0)
			{
                SelectedPackID = vals[0];
                return;
            }

            SelectedPackID = vals[idx];
        }
        
        void OnCancelButtonClicked (object sender, EventArgs e) 
        {
            // Cancel ends the sheet without changing SelectedPackID, and the parent sees
            // NSModalResponse.Cancel.
            View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.Cancel);
        }

        void OnOkButtonClicked (object sender, EventArgs e)
        {
            View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.OK);
        }

        [Outlet]
        AppKit.NSButton CancelButton { get; set; }

        [Outlet]
        AppKit.NSTextField GamePackLabel { get; set; }

        [Outlet]
        AppKit.NSPopUpButton GamePackPopupButton { get; set; }

        [Outlet]
        AppKit.NSButton OKButton { get; set; }

        /// <summary>
        /// Disposes each connected outlet and sets it to null, so a repeated call skips those
        /// already released.
        /// </summary>
        void ReleaseDesignerOutlets ()
        {
            if (GamePackLabel != null) {
                GamePackLabel.Dispose ();
                GamePackLabel = null;
            }

            if (GamePackPopupButton != null) {
                GamePackPopupButton.Dispose ();
                GamePackPopupButton = null;
            }

            if (CancelButton != null) {
                CancelButton.Dispose ();
                CancelButton = null;
            }

            if (OKButton != null) {
                OKButton.Dispose ();
                OKButton = null;
            }
        }
    }
}
