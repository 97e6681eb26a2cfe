/*
 * Window that hosts a ModManagerViewModel built from a resource provider and a mods string, passes
 * tree selection into it, and disposes it when the window closes.
 */
using System.Windows;
using System.Windows.Controls;
using SolneNia.Data;
using SolneNia.ViewModels.MyCC;
using System;
using SolneNia.UI.Core;

namespace SolneNia.UI.MyCC
{
    /// <summary>
    /// Interaction logic for MyCC.xaml
    /// </summary>
    partial class MyCC : BRADATOWindow
    {
        private ModManagerViewModel view_model;

        public MyCC()
        {
            InitializeComponent();
        }

        public MyCC(IResourceProvider resourceProvider, string mods):this()
        {
            // The window passes itself to the view model, and InitializeComponent has already run
            // in the parameterless constructor.
            this.ViewModel = new ModManagerViewModel(resourceProvider, mods, this);
        }

        public ModManagerViewModel ViewModel
        {
            get => view_model;
            set
            {
                view_model = value;
                // The field and DataContext are set together, so the selection handler and
                // OnClosed reach the same model the bindings use.
                DataContext = view_model;
            }
        }
        #region UI callbacks

        private void TreeView_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (view_model != null)
            {
                // A selected item that is not an ICCTreeNode becomes null, which clears the
                // selection.
                view_model.SelectedItem = e?.NewValue as ICCTreeNode;
            }
        }
        #endregion

        protected override void OnClosed(System.EventArgs e)
        {
            base.OnClosed(e);
            this.view_model?.Dispose();
            // Clearing the field makes later selection events skip the model.
            this.view_model = null;
        }
    }
}
