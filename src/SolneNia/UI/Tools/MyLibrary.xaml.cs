using System.IO;
using System.Windows;
using System.Windows.Controls;
using SolneNia.Core;
using SolneNia.ViewModels;
using SolneNia.Shared.ViewModels.Tools.Screenshots;
using File = System.IO.File;
using UserControl = System.Windows.Controls.UserControl;

namespace SolneNia.UI.Tools;

/// <summary>
/// Interaction logic for MyLibrary.xaml
/// </summary>
public partial class MyLibrary : Window
{
    public MyLibrary()
    {
        // This window derives from plain Window rather than BRADATOWindow, so it gets none of the
        // shared window behaviour.
        InitializeComponent();
    }
}
