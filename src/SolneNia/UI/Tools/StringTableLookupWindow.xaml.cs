/*
 * Window that creates its StringTableSearchViewModel when it loads, binds it, and then awaits its
 * Init.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SolneNia.UI.Core;
using SolneNia.ViewModels.Tools;


namespace SolneNia.UI.Tools
{
    /// <summary>
    /// Interaction logic for StringTableLookupWindow.xaml
    /// </summary>
    public partial class StringTableLookupWindow : BRADATOWindow
    {
        public StringTableLookupWindow()
        {
            InitializeComponent();
        }

        private async void StringTableLookupWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            var viewModel = new StringTableSearchViewModel(this);
            // DataContext is set before Init is awaited, so the bindings attach to the model while
            // it is still loading.
            this.DataContext = viewModel;
            await viewModel.Init();
        }
    }
}
