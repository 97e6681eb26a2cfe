/*
 * Window for merging packages. Files dropped anywhere on it are passed as paths to
 * PackageMergeViewModel.AddPackages, and the view model, built with this window as its dialog,
 * drives the merge. Closing is refused with a message while a merge runs, and once the window has
 * closed the view model's Cleanup is called.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit;
using SolneNia.Data.IO.Package;
using SolneNia.UI.Core;
using SolneNia.ViewModels;

namespace SolneNia
{
    /// <summary>
    /// Interaction logic for PackageMergeWindow.xaml
    /// </summary>
    public partial class PackageMergeWindow : BRADATOWindow, IPackageMergeDialog
    {
        private PackageMergeViewModel vm;
        public IWindow Window => this;

        public PackageMergeWindow()
        {
            InitializeComponent();
            vm = new PackageMergeViewModel(this);
            AllowDrop = true;
            Drop += (sender, args) => PackageMerge_Drop(sender, args);
            DataContext = vm;
        }

        private void PackageMerge_Drop(object sender, DragEventArgs e)
        {
            var obj = e.Data.GetData(DataFormats.FileDrop);
            vm.AddPackages((string[])obj);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // Setting Cancel after the base call keeps the window open. The user must wait for the
            // merge or cancel it first.
            if (vm.Merging)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(this, @"A package merge is in progress.  Please wait or cancel it before closing this window.");
                e.Cancel = true;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            vm.Cleanup();
        }
    }
}
