/*
 * Runs the color palette manager window with a view model as its data context, and guards its
 * closing. If any palette has unsaved edits, the user is asked whether to save them. On yes, each
 * edited palette is saved in turn, but the first one with an invalid name stops the close, shows
 * the allowed-character alert and is selected. After the window closes, a disposable view model is
 * detached and disposed, and IsClosed is set.
 */
using SolneNia.Shared.ViewModels.Tools.ColorPalette;
using SolneNia.UI.Core;
using System;
using System.Linq;
using System.Windows;

namespace SolneNia.UI.Tools
{
    public partial class ColorPaletteManager : BRADATOWindow
    {
        public ColorPaletteManager()
        {
            InitializeComponent();
            DataContext = new ColorPaletteManagerViewModel(this);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            //Ask for unsaved changes.
            if (DataContext is ColorPaletteManagerViewModel viewModel)
            {
                // The filter is materialized once, so the prompt and the save loop work on the
                // same set of edited palettes.
                if (viewModel.Palettes.Where(x => x.IsChanged).ToArray() is PaletteViewModel[] unsaved && unsaved.Any())
                {
                    var result = this.Confirm(SolneNia.Resources.Strings.color_palette_unsaved_changes_warning);
                    if (result)
                    {
                        foreach (var item in unsaved)
                        {
                            if (!item.NameIsValid)
                            {
                                this.Alert(string.Format(SolneNia.Resources.Strings.tools_color_palette_invalid_filename, string.Join(" ", PaletteViewModel.InvalidFilenameCharacters)));
                                viewModel.SelectedPalette = item;
                                // Cancelling keeps the window open; palettes handled earlier in
                                // the loop are already saved, and later ones stay unsaved.
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                item.Save();
                            }
                        }
                    }
                }
            }
            // Reached whenever the save loop did not cancel, including when the user declines to
            // save.
            this.Owner = null;
        }
        public bool IsClosed { get; set; }
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (DataContext is IDisposable dis)
            {
                // The data context is cleared before disposal, so bindings detach from the view
                // model before it is torn down.
                DataContext = null;
                dis.Dispose();
            }
            this.IsClosed = true;
        }

    }
}
