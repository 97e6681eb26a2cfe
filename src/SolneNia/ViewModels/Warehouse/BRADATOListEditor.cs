#if __MACOS__
using AppKit;
using BRADATO;
using BRADATO.UI.Core;

namespace SolneNia.ViewModels.Warehouse
{
    /// <summary>
    /// The Mac window of the list editor that EditWarehousePropertyItemsCommand opens for a list
    /// field of the property grid: the Main storyboard's PropertyGridListEditorViewController with
    /// the view model, run modally until its Save or Cancel stops it.
    /// </summary>
    public class BRADATOListEditor : BRADATOWindow
    {
        public BRADATOListEditor(WarehouseResourceListEditorViewModel vm)
        {
            var editor = (PropertyGridListEditorViewController)NSStoryboard.FromName("Main", null).InstantiateControllerWithIdentifier(nameof(PropertyGridListEditorViewController));
            editor.ViewModel = vm;
            vm.Window = this;
            ContentViewController = editor;
            IsModal = true;
        }

        public void ShowDialog()
        {
            NSApplication.SharedApplication.RunModalForWindow(this);
        }
    }
}
#else
#error The Mac list editor window (AppKit) builds in the Mac project only; the WPF program has its own BRADATOListEditor of this name.
#endif
