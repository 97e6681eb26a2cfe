/*
 * Window that creates a PackageUnmergeViewModel with itself as argument when constructed, and
 * clears DataContext after it closes.
 */
using SolneNia.UI.Core;
using SolneNia.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace SolneNia.UI.Tools;
/// <summary>
/// Interaction logic for UnmergePackageWindow.xaml
/// </summary>
public partial class UnmergePackageWindow : BRADATOWindow
{
    public UnmergePackageWindow()
    {
        InitializeComponent();
        this.DataContext = new PackageUnmergeViewModel(this);
    }

    protected override void OnClosed(System.EventArgs e)
    {
        base.OnClosed(e);
        // Clearing DataContext releases the bindings' hold on the model.
        DataContext = null;
    }
}
