using System;
using System.Linq;
using AppKit;
using Foundation;
using BRADATO.UI.Core;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.Tools.ColorPalette;

namespace SolneNia
{
    /// <summary>
    /// Tab item view for color palettes.
    /// </summary>
    public partial class ColorPaletteViewController : NSViewController, INSTableViewDataSource, INSTableViewDelegate, INSWindowDelegate
    {
        /// <summary>
        /// The associated color palette <see cref="ViewModel">view model</see>.
        /// </summary>
        ColorPaletteManagerViewModel viewModel;

        /// <summary>
        /// The selected <see cref="PaletteViewModel">palette</see>.
        /// </summary>
        PaletteViewModel selectedPalette;

        /// <summary>
        /// The selected <see cref="PaletteSwatchViewModel">swatch</see>.
        /// </summary>
        PaletteSwatchViewModel selectedSwatch;

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorPaletteViewController"/> class.
        /// </summary>
        /// <param name="handle">A handle to interact with the object originating from the native world.</param>
        /// <inheritdoc cref="NSViewController(NativeHandle)" />
        public ColorPaletteViewController(IntPtr handle) : base(handle)
        {
        }

        /// <summary>
        /// Gets the palette editor.
        /// </summary>
        public ColorPaletteEditorViewController PaletteEditor => ChildViewControllers.OfType<ColorPaletteEditorViewController>().FirstOrDefault();

        /// <summary>
        /// Gets the swatch editor.
        /// </summary>
        public ColorPaletteSwatchEditorViewController SwatchEditor => ChildViewControllers.OfType<ColorPaletteSwatchEditorViewController>().FirstOrDefault();

        /// <summary>
        /// Gets or sets the palette manager view model.
        /// </summary>
        public ColorPaletteManagerViewModel ViewModel
        {
            get => viewModel;
            set
            {
                // Reassigning the same view model returns early, so its handlers are never
                // subscribed twice.
                if (viewModel == value)
                {
                    return;
                }

                // Unhook the old model's events first, so a replaced model can no longer push
                // selection or list changes into this view.
                if (viewModel != null)
                {
                    ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                    ViewModel.Palettes.CollectionChanged -= Palettes_CollectionChanged;
                }
                
                viewModel = value;
                
                if (viewModel != null)
                {
                    ViewModel.PropertyChanged += ViewModel_PropertyChanged;
                    ViewModel.Palettes.CollectionChanged += Palettes_CollectionChanged;
                    // Brings the list controller and the child editors up to date with whatever
                    // the new model already has selected.
                    SelectedPalette = ViewModel.SelectedPalette;
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected palette.
        /// </summary>
        public PaletteViewModel SelectedPalette
        {
            get => selectedPalette;
            set
            {
                // Stops a repeated assignment from re-subscribing to the palette and resetting the
                // child editors.
                if (selectedPalette == value)
                {
                    return;
                }

                if (selectedPalette != null)
                {
                    selectedPalette.PropertyChanged -= SelectedPalette_PropertyChanged;
                }
                
                selectedPalette = value;
                
                if (selectedPalette != null)
                {
                    selectedPalette.PropertyChanged += SelectedPalette_PropertyChanged;
                    // Hands the editor the model's current selection rather than the incoming
                    // value; callers set this from ViewModel.SelectedPalette, so the two normally
                    // match.
                    PaletteEditor.SelectedPalette = ViewModel.SelectedPalette;
                    SelectedSwatch = selectedPalette.SelectedSwatch;
                    SaveButton.Enabled = true;
                    DuplicatePaletteButton.Enabled = true;
                    DeletePaletteButton.Enabled = true;
                }
                else
                {
                    PaletteEditor.SelectedPalette = null;
                    SelectedSwatch = null;
                    SaveButton.Enabled = false;
                    DuplicatePaletteButton.Enabled = false;
                    DeletePaletteButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected swatch.
        /// </summary>
        public PaletteSwatchViewModel SelectedSwatch
        {
            get => selectedSwatch;
            set
            {
                // There is no equality check here, so the swatch editor is updated on every
                // assignment, including a null one.
                selectedSwatch = value;
                SwatchEditor.SelectedSwatch = value;
            }
        }

        /// <summary>
        /// Called when a property changed on the view model.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Property changed information</param>
        void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only selection changes are mirrored here; other model properties do not affect this
            // controller.
            if (e.PropertyName == nameof(ViewModel.SelectedPalette))
            {
                SelectedPalette = ViewModel.SelectedPalette;
            }
        }

        /// <summary>
        /// Called when the palettes collection changed.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Notify collection changed event information.</param>
        void Palettes_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any add, remove or reorder reloads the whole list, because rows are looked up by
            // index from Palettes.
            PaletteListView.ReloadData();
        }

        /// <summary>
        /// Called when a property changed on the selected palette.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Property changed information.</param>
        void SelectedPalette_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A swatch selection change goes to the swatch editor; any other palette change can
            // alter the name or the unsaved marker, so the row is redrawn.
            if (e.PropertyName == nameof(SelectedPalette.SelectedSwatch))
            {
                SelectedSwatch = SelectedPalette.SelectedSwatch;
            }
            else
            {
                UpdateSelectedListItem();
            }
        }

        /// <summary>
        /// Updates the name of the selected list item.
        /// </summary>
        void UpdateSelectedListItem()
        {
            // Reloads only the selected row in column 0. This assumes the changed palette is the
            // one selected in the list and that the table has a single column.
            PaletteListView.ReloadData(NSIndexSet.FromIndex(PaletteListView.SelectedRow), NSIndexSet.FromIndex(0));
        }

        /// <inheritdoc />
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            
            // Weak data source and delegate pick up the Export-attributed methods below, rather
            // than strongly typed wrappers.
            PaletteListView.WeakDataSource = this;
            PaletteListView.WeakDelegate = this;
        }

        /// <inheritdoc />
        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            if (ViewModel == null)
            {
                // The view model is created lazily, here rather than in ViewDidLoad, because it
                // needs the window, which exists only once the view is about to appear.
                ViewModel = new ColorPaletteManagerViewModel(View.Window as IWindow);
            }

            // Handlers are attached here and detached in ViewDidDisappear, so each
            // appear/disappear cycle adds exactly one subscription.
            LocalizeText();
            Localization.LanguageChanged += Localization_LanguageChanged;
            AddPaletteButton.Activated += AddPaletteButton_Activated;
            DeletePaletteButton.Activated += DeletePaletteButton_Activated;
            DuplicatePaletteButton.Activated += DuplicatePaletteButton_Activated;
            SaveButton.Activated += SaveButton_Activated;
            
            PaletteListView.ReloadData();
            // The child editors are given the current selection directly, because
            // SelectedPalette's setter may have returned early without reaching them.
            PaletteEditor.SelectedPalette = ViewModel.SelectedPalette;
            SwatchEditor.SelectedSwatch = ViewModel.SelectedPalette?.SelectedSwatch;
            // Makes this controller the window delegate, so windowShouldClose: below is consulted
            // before the window closes.
            View.Window.WeakDelegate = this;
        }

        /// <summary>
        /// Called to check if the window should close.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        [Export("windowShouldClose:")]
        public bool WindowShouldClose(NSObject sender)
        {
            var window = sender as BRADATOWindow;
            if (ViewModel is ColorPaletteManagerViewModel viewModel)
                {
                    // Only palettes with unsaved edits are considered; if none exist, the window
                    // closes without asking.
                    var changed = viewModel.Palettes.Where(x => x.IsChanged).ToArray();
                    // If the user declines the confirmation, the window still closes and the
                    // unsaved changes are discarded.
                    if (changed.Any() && window.Confirm(Strings.color_palette_unsaved_changes_warning))
                    {
                        foreach (var palette in changed)
                        {
                            // Saving stops at the first palette whose name is not valid. Palettes
                            // saved before it stay saved, that palette is selected so it can be
                            // fixed, and the window stays open.
                            if (!palette.NameIsValid)
                            {
                                window.Alert(string.Format(Strings.tools_color_palette_invalid_filename, string.Join(" ", PaletteViewModel.InvalidFilenameCharacters)));
                                viewModel.SelectedPalette = palette;
                                return false;
                            }
                            palette.Save();
                        }
                    }
                }

            return true;
        }

        /// <inheritdoc />
        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            Localization.LanguageChanged -= Localization_LanguageChanged;
            AddPaletteButton.Activated -= AddPaletteButton_Activated;
            DeletePaletteButton.Activated -= DeletePaletteButton_Activated;
            DuplicatePaletteButton.Activated -= DuplicatePaletteButton_Activated;
            SaveButton.Activated -= SaveButton_Activated;
            // Clears the window delegate so the closed window no longer calls back into this
            // controller.
            View.Window.WeakDelegate = null;
        }

        /// <summary>
        /// Called when the save button is activated.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Event data.</param>
        void SaveButton_Activated(object sender, EventArgs e)
        {
            ViewModel.SavePaletteCommand.Execute(null);
        }

        /// <summary>
        /// Called when the duplicate palette button is activated.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Event data.</param>
        void DuplicatePaletteButton_Activated(object sender, EventArgs e)
        {
            ViewModel.DuplicatePaletteCommand.Execute(null);
        }

        /// <summary>
        /// Called when the delete palette button is activated.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Event data.</param>
        void DeletePaletteButton_Activated(object sender, EventArgs e)
        {
            ViewModel.RemovePaletteCommand.Execute(null);
        }

        /// <summary>
        /// Called when the add palette button is activated.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Event data.</param>
        void AddPaletteButton_Activated(object sender, EventArgs e)
        {
            ViewModel.AddPaletteCommand.Execute(null);
        }

        void Localization_LanguageChanged(object sender, EventArgs e)
        {
            LocalizeText();
        }

        /// <summary>
        /// Sets text strings to the current language localization.
        /// </summary>
        void LocalizeText()
        {
            AddPaletteButton.Title = Strings.editor_add;
            DeletePaletteButton.Title = Strings.editor_delete;
            DuplicatePaletteButton.Title = Strings.editor_duplicate;
            SaveButton.Title = Strings.menu_file_save;

            // The window title is set here too, so it follows language changes along with the
            // button text.
            View.Window.Title = Strings.editor_cas_color_palette;
        }

        /// <summary>
        /// Gets the number of rows in the table.
        /// </summary>
        /// <param name="tableView">The associated table.</param>
        [Export("numberOfRowsInTableView:")]
#pragma warning disable IDE0060 // Remove unused parameter
        public nint GetRowCount(NSTableView tableView) => ViewModel?.Palettes?.Count ?? 0;
#pragma warning restore IDE0060 // Remove unused parameter

        /// <summary>
        /// Gets the view for an item.
        /// </summary>
        /// <param name="tableView">The associated table.</param>
        /// <param name="tableColumn">The associated table column.</param>
        /// <param name="row">The row.</param>
        [Export("tableView:viewForTableColumn:row:")]
#pragma warning disable IDE0060 // Remove unused parameter
        public NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
        {
            var palette = ViewModel.Palettes.ElementAt((int)row);
            var view = tableView.MakeView("PaletteItemView", this) as NSTextField;
            // A trailing " *" marks a palette with unsaved changes, e.g. "Autumn" is shown as
            // "Autumn *".
            view.StringValue = palette.Name;
            if (palette.IsChanged)
            {
                view.StringValue += " *";
            }
            return view;
        }
#pragma warning restore IDE0060 // Remove unused parameter

        /// <summary>
        /// Called when the selection changes on the table.
        /// </summary>
        /// <param name="notification"></param>
        [Export("tableViewSelectionDidChange:")]
        public void SelectionDidChange(Foundation.NSNotification notification)
        {
            // SelectedRow is -1 when nothing is selected, so ElementAtOrDefault yields null and
            // the selection is cleared.
            ViewModel.SelectedPalette = ViewModel.Palettes.ElementAtOrDefault((int)PaletteListView.SelectedRow);
        }
    }
}
