/*
 * Window around a ScreenshotManagerViewModel: the model is set through ViewModel and loads its
 * screenshots once the window has loaded. On close it is disposed if it is IDisposable, then
 * detached.
 */
using System;
using System.Windows;
using SolneNia.Shared.ViewModels.Tools.Screenshots;
using SolneNia.UI.Core;
using MessageBox = System.Windows.MessageBox;
using Size = System.Windows.Size;

namespace SolneNia.UI.Tools;
/// <summary>
/// Interaction logic for ScreenshotManagerWindow.xaml
/// </summary>
public partial class ScreenshotManagerWindow : BRADATOWindow
{
    public ScreenshotManagerWindow()
    {
        InitializeComponent();
        this.Loaded += ScreenshotManagerWindow_Loaded;
    }

    private void ScreenshotManagerWindow_Loaded(object sender, RoutedEventArgs e)
    {
        // ViewModel must be set before Loaded fires. Otherwise this is null and the call throws.
        ViewModel.InitializeScreenshots();
    }
    
    public ScreenshotManagerViewModel ViewModel
    {
        get => DataContext as ScreenshotManagerViewModel;
        set => DataContext = value;
    }

    protected override void OnClosed(System.EventArgs e)
    {
        base.OnClosed(e);
        (DataContext as IDisposable)?.Dispose();
        DataContext = null;
    }
}
