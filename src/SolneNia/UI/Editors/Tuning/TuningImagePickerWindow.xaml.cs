/*
 * Shows an image picker bound to its view model through DataContext, and gives both the Local and
 * Global parts of that model a reference to this window.
 */
using System.Windows;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.UI.Core;

namespace SolneNia.UI.Editors.Tuning;

public partial class TuningImagePickerWindow : BRADATOWindow
{
    public TuningImagePickerWindow()
    {
        this.InitializeComponent();
    }

    public TuningImagePickerWindow(ImagePickerViewModel vm) : this()
    {
        this.ViewModel = vm;
        vm.Local.Window = this;
        vm.Global.Window = this;
    }

    public ImagePickerViewModel ViewModel
    {
        get => (ImagePickerViewModel) this.DataContext;
        set => this.DataContext = value;
    }

    private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
    {
        // Setting DialogResult to true makes a ShowDialog caller receive true.
        this.DialogResult = true;
        this.Close();
    }
}
