/*
 * Window for exporting tuning. A TuningExportViewModel is built from the given metadata and file
 * table, and changes to the list's selection are copied into the model's SelectedItems so it
 * tracks the selected rows.
 */
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Locale;
using SolneNia.UI.Core;
using SolneNia.ViewModels.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SolneNia.Data.FileDb;

namespace SolneNia.UI.Tools
{
    /// <summary>
    /// Interaction logic for TuningExtractorWindow.xaml
    /// </summary>
    public partial class TuningExtractorWindow : BRADATOWindow
    {
        private TuningExportViewModel vm;

        public TuningExtractorWindow()
        {
            InitializeComponent();
        }

        public TuningExtractorWindow(IEnumerable<TuningMetadata> elements, IStringTableCache globalStringTable, Sims4FileTable filetable) : this()
        {
            vm = new TuningExportViewModel(this, elements, filetable);
            DataContext = vm;
        }

        private void TuningList_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each entry is cast to TuningExportItemViewModel, so the list must hold only that
            // type. Removals are applied before additions, so an item that is both removed and
            // added in one event stays selected. The Contains checks keep SelectedItems free of
            // duplicates.
            foreach (TuningExportItemViewModel item in e.RemovedItems)
            {
                if (vm.SelectedItems.Contains(item))
                {
                    vm.SelectedItems.Remove(item);
                }
            }

            foreach (TuningExportItemViewModel item in e.AddedItems)
            {
                if (!vm.SelectedItems.Contains(item))
                {
                    vm.SelectedItems.Add(item);
                }
            }
        }
    }
}
