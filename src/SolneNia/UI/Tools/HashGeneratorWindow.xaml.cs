/*
 * Window that owns a HasherViewModel and copies a text box's contents into its Text each time a
 * key is released.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SolneNia.UI.Core;
using SolneNia.ViewModels.Tools;

namespace SolneNia.UI.Tools;
/// <summary>
/// Interaction logic for HashGeneratorWindow.xaml
/// </summary>
public partial class HashGeneratorWindow : BRADATOWindow
{
    private HasherViewModel vm;
    public HashGeneratorWindow()
    {
        InitializeComponent();
        vm = new HasherViewModel();
        this.DataContext = vm;
    }

    private void UIElement_OnKeyUp(object sender, KeyEventArgs e)
    {
        // The sender must be a TextBox, or the cast throws.
        vm.Text = ((TextBox)sender).Text;
    }
}
