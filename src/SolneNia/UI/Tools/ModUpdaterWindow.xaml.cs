using SolneNia.Core;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using SolneNia.UI.Core;

namespace SolneNia.UI.Tools
{
    /// <summary>
    /// Interaction logic for ModUpdaterWindow.xaml
    /// </summary>
    public partial class ModUpdaterWindow : BRADATOWindow
    {
        public ModUpdaterWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This override calls the base OnClosed, so any closing work in BRADATOWindow
        /// runs for this window.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }
    }
}
