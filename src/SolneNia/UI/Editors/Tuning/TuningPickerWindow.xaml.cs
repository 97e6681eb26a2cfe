/*
 * Shows a picker dialog for any IEditorPickerViewModel, with the model as its DataContext. Unlike
 * the image picker, the model gets no reference back to the window.
 */
using System.Windows;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.UI.Core;

namespace SolneNia.UI.Editors.Tuning;

public partial class TuningPickerWindow : BRADATOWindow
{
    public TuningPickerWindow()
    {
        this.InitializeComponent();
    }

    public TuningPickerWindow(IEditorPickerViewModel vm) : this()
        => this.ViewModel = vm;

    public IEditorPickerViewModel ViewModel
    {
        get => (IEditorPickerViewModel) this.DataContext;
        set => this.DataContext = value;
    }

    private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
    {
        // Marks the dialog as accepted before closing it.
        this.DialogResult = true;
        this.Close();
    }
}
