/*
 * Drives the tuning list pane. It fills a popup with tdesc sources, shows the model's Items in a
 * table grouped by GroupName with a header row for each group, and forwards button clicks to the
 * model's commands. GroupRows is a flat array that mixes group-name strings with items; the table
 * data source and delegate index into it and treat the strings as group rows that cannot be
 * selected. Picking an item row sets SelectedItem through Window.BeginLoading. SelectedItem
 * changes refresh button visibility, and Document changes are pushed into the child element
 * editor. Button and language handlers are attached in ViewWillAppear and detached in
 * ViewDidDisappear.
 */
using AppKit;
using Foundation;
using BRADATO;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.TuningEditor.Models;
using SolneNia.TuningEditor.Models.Document;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace SolneNia
{
    [Register("TuningEditorViewController")]
    public partial class TuningEditorViewController : NSViewController, IStudioViewController, INSTableViewDataSource, INSTableViewDelegate
    {
        public IWindow Window => View.Window as IWindow;

        private TuningEditorModel viewModel;
        /// <summary>
        /// Full source paths, held in the same order as the popup's entries. The popup shows only
        /// file names, so a popup index is mapped back to a path through this array.
        /// </summary>
        private string[] sources;

        /// <summary>
        /// Flat row list for the table. For example, items A in group "b" and B and C in group "a"
        /// give ["a", B, C, "b", A].
        /// </summary>
        public IEnumerable<object> GroupRows { get; set; } = Enumerable.Empty<object>();

        public TuningEditorViewController(IntPtr handle) : base(handle)
        {
        }

        public Document Document { get; set; }

        public TuningEditorModel ViewModel
        {
            get => viewModel;
            set
            {
                if (viewModel == value)
                {
                    return;
                }
                if (viewModel != null)
                {
                    viewModel.PropertyChanged -= ViewModel_PropertyChanged;
                    viewModel.Items.CollectionChanged -= Items_CollectionChanged;
                }
                viewModel = value;
                if (viewModel != null)
                {
                    viewModel.PropertyChanged += ViewModel_PropertyChanged;
                    viewModel.Items.CollectionChanged += Items_CollectionChanged;
                    // Rows are built here so the table has data before its first reload. After
                    // that they are rebuilt only when Items changes.
                    UpdateGroupRows();
                }
            }
        }

        private void Items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            UpdateGroupRows();
            // Null-conditional because the model can be assigned before the outlet is connected.
            tuning_grouped_item_list?.ReloadData();
        }

        private void UpdateGroupRows()
        {
            // Groups are sorted by key, and items keep their Items order within each group. Union
            // drops duplicates by default equality, so an item appearing twice in one group yields
            // a single row.
            GroupRows = ViewModel.Items.GroupBy(x => x.GroupName).OrderBy(x => x.Key).SelectMany(x => new object[] { x.Key }.Union(x)).ToArray();
        }

        /// <summary>
        /// Looked up among the child view controllers on every access. It is null when no such
        /// child exists.
        /// </summary>
        public TuningElementEditorViewController EditorViewController => MonoMacExtensions.EnumerateChildViewControllers(this).OfType<TuningElementEditorViewController>().FirstOrDefault();

        IStudioView IStudioViewController.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (TuningEditorModel)value;
        }

        private void Translate()
        {
            add_button.Title = Strings.editor_add;
            delete_button.Title = Strings.editor_delete;
            duplicate_button.Title = Strings.editor_duplicate;
            extract_button.Title = Strings.tools_tuning_extractor_title;
            rename_button.Title = Strings.editor_rename;
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            // The sources are re-read each time the view appears, so the popup reflects the model
            // at that moment.
            sources = ViewModel.TDescSources.ToArray();
            popup_tdesc.RemoveAllItems();
            foreach (var source in sources)
            {
                popup_tdesc.AddItem(Path.GetFileName(source));
            }
            // IndexOf returns -1 when the selected source is not in the list, and selecting -1
            // leaves the popup with no selection.
            popup_tdesc.SelectItem(sources.ToList().IndexOf(ViewModel.SelectedTDescSource));

            // Each handler attached here is removed in ViewDidDisappear, so showing the view again
            // does not attach it twice.
            popup_tdesc.Activated += Popup_tdesc_Activated;

            add_button.Activated += Add_button_Activated;
            delete_button.Activated += Delete_button_Activated;
            duplicate_button.Activated += Duplicate_button_Activated;
            extract_button.Activated += Extract_button_Activated;
            rename_button.Activated += Rename_button_Activated;

            Localization.LanguageChanged += Localization_LanguageChanged;

            Translate();
            UpdateButtons();
        }

        private void Popup_tdesc_Activated(object sender, EventArgs e)
        {
            // With no popup selection the index is -1, so ElementAtOrDefault yields null and the
            // selected source is cleared.
            ViewModel.SelectedTDescSource = sources.ElementAtOrDefault((int)popup_tdesc.IndexOfSelectedItem);
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();

            popup_tdesc.Activated -= Popup_tdesc_Activated;

            add_button.Activated -= Add_button_Activated;
            delete_button.Activated -= Delete_button_Activated;
            duplicate_button.Activated -= Duplicate_button_Activated;
            extract_button.Activated -= Extract_button_Activated;
            rename_button.Activated -= Rename_button_Activated;

            Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        private void UpdateButtons()
        {
            // Add is hidden until a tdesc source is chosen. Delete, duplicate and rename are
            // hidden until an item is selected. Extract is always shown.
            add_button.Hidden = string.IsNullOrWhiteSpace(viewModel.SelectedTDescSource);
            delete_button.Hidden = viewModel?.SelectedItem == null;
            duplicate_button.Hidden = viewModel?.SelectedItem == null;
            rename_button.Hidden = viewModel?.SelectedItem == null;
        }

        private void Localization_LanguageChanged(object sender, EventArgs e)
        {
            Translate();
        }

        private void Rename_button_Activated(object sender, EventArgs e)
        {
            ViewModel.RenameTuning.Execute(ViewModel.SelectedItem);
        }

        private void Extract_button_Activated(object sender, EventArgs e)
        {
            ViewModel.ExtractTuning.Execute(ViewModel);
        }

        private void Duplicate_button_Activated(object sender, EventArgs e)
        {
            ViewModel.DuplicateTuning.Execute(ViewModel.SelectedItem);
        }

        private void Delete_button_Activated(object sender, EventArgs e)
        {
            ViewModel.DeleteTuning.Execute(ViewModel.SelectedItem);
        }

        private void Add_button_Activated(object sender, EventArgs e)
        {
            ViewModel.AddTuning.Execute(ViewModel);
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                default:
                    break;
                case nameof(TuningEditorModel.SelectedItem):
                    // Queued onto the main thread because it changes button visibility.
                    BeginInvokeOnMainThread(UpdateButtons);
                    break;
                case nameof(TuningEditorModel.Document):
                    // Unlike the SelectedItem case, this runs at once on whichever thread raised
                    // the event.
                    EditorViewController.ViewModel = ViewModel.Document;
                    break;
            }
        }

        [Export("tableView:isGroupRow:")]
        public bool IsGroupRow(NSTableView tableView, nint row)
        {
            // Strings in GroupRows are group headers, and every other entry is an item.
            return GroupRows.ElementAt((int)row).GetType() == typeof(string);
        }

        [Export("numberOfRowsInTableView:")]
        public nint GetRowCount(NSTableView tableView)
        {
            return GroupRows.Count();
        }

        [Export("tableView:viewForTableColumn:row:")]
        public NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
        {
            var item = GroupRows.ElementAt((int)row);

            if (item is string str)
            {
                // The table reuses views by identifier. The cast throws if the view registered
                // under that name is of another type.
                var cellView = (TuningEditorItemGroupHeader)tableView.MakeView("TuningEditorItemGroupHeader", this);
                cellView.ViewModel = str;
                return cellView;
            }
            else
            {
                var cellView = (TuningEditorItemRowView)tableView.MakeView("TuningEditorItemRowView", this);
                cellView.ViewModel = (TuningEditorItem)item;
                return cellView;
            }
        }

        [Export("tableView:shouldSelectRow:")]
        public bool ShouldSelectRow(NSTableView tableView, nint row)
        {
            // ElementAtOrDefault makes an out-of-range row count as selectable rather than
            // throwing.
            if (GroupRows.ElementAtOrDefault((int)row)?.GetType() == typeof(string))
            {
                return false;
            }
            return true;
        }

        [Export("tableViewSelectionDidChange:")]
        public void SelectionDidChange(Foundation.NSNotification notification)
        {
            // When nothing is selected, SelectedRow is -1, item is null rather than a string, and
            // SelectedItem is set to null below.
            var item = GroupRows.ElementAtOrDefault((int)tuning_grouped_item_list.SelectedRow);
            if (item?.GetType() == typeof(string))
            {
                return;
            }
            // The selection is applied inside the loading callback and queued again onto the main
            // thread.
            Window.BeginLoading(Strings.generic_loading, () =>
            {
                BeginInvokeOnMainThread(() =>
                {
                    viewModel.SelectedItem = (TuningEditorItem)item;
                });
            });
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // Setting the weak data source and delegate makes the table call the exported
            // selectors on this controller.
            tuning_grouped_item_list.WeakDataSource = this;
            tuning_grouped_item_list.WeakDelegate = this;
        }
    }
}
