/*
 * Window that builds a MyLibraryVM with itself as argument, calls LoadTray, and only then sets the
 * model as DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using SolneNia.Shared.ViewModels.Tools.Screenshots;
using SolneNia.Shared.ViewModels.Tools.MyLibrary;
using SolneNia.UI.Core;

namespace SolneNia.UI.Tools
{
    /// <summary>
    /// Interaction logic for TrayManager.xaml
    /// </summary>
    public partial class TrayManager : BRADATOWindow
    {
        public TrayManager()
        {
            InitializeComponent();
            var viewModel = new MyLibraryVM(this);
            // LoadTray runs inside the constructor, before the window is shown.
            viewModel.LoadTray();
            this.DataContext = viewModel;
        }
    }
}
