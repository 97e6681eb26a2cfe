/*
 * Settings window whose view binds to a SettingsWindowViewModel created with a reference back to
 * the window.
 */
using SolneNia.UI.Core;
using SolneNia.ViewModels;

namespace SolneNia
{
    /// <summary>
    /// Interaction logic for SettingsWindow.xaml
    /// </summary>
    public partial class SettingsWindow : BRADATOWindow
    {
        public SettingsWindow()
        {
            InitializeComponent();
            DataContext = new SettingsWindowViewModel(this);
        }
    }
}
