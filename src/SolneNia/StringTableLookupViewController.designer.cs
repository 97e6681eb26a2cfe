using Foundation;

namespace SolneNia
{
    partial class StringTableLookupViewController
    {
        [Outlet]
        AppKit.NSButton AddToPackageButton { get; set; }

        [Outlet]
        AppKit.NSButton IncludeAllLanguageCheckbox { get; set; }

        [Outlet]
        AppKit.NSTableView ItemTableView { get; set; }

        [Outlet]
        AppKit.NSPopUpButton LanguageChoicePopupButton { get; set; }

        [Outlet]
        AppKit.NSTextField LanguageLabel { get; set; }

        [Outlet]
        AppKit.NSButton SearchButton { get; set; }

        [Outlet]
        AppKit.NSTextField SearchTextField { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (ItemTableView != null)
            {
                ItemTableView.Dispose();
                ItemTableView = null;
            }

            if (AddToPackageButton != null)
            {
                AddToPackageButton.Dispose();
                AddToPackageButton = null;
            }

            if (IncludeAllLanguageCheckbox != null)
            {
                IncludeAllLanguageCheckbox.Dispose();
                IncludeAllLanguageCheckbox = null;
            }

            if (LanguageChoicePopupButton != null)
            {
                LanguageChoicePopupButton.Dispose();
                LanguageChoicePopupButton = null;
            }

            if (LanguageLabel != null)
            {
                LanguageLabel.Dispose();
                LanguageLabel = null;
            }

            if (SearchTextField != null)
            {
                SearchTextField.Dispose();
                SearchTextField = null;
            }

            if (SearchButton != null)
            {
                SearchButton.Dispose();
                SearchButton = null;
            }
        }
    }
}
