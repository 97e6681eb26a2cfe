using SolneNia.UI.Core;

namespace SolneNia.ViewModels.Warehouse
{
    /// <summary>
    /// Edits the items of a list property: the list on the left, the chosen item's properties on
    /// the right. Save and Cancel close the window through the view model.
    /// </summary>
    public partial class BRADATOListEditor : BRADATOWindow
    {
        public BRADATOListEditor(WarehouseResourceListEditorViewModel vm)
        {
            InitializeComponent();
            vm.Window = this;
            DataContext = vm;
        }
    }
}
