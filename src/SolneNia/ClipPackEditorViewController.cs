/*
 * Edits a clip pack's name, description, creator name and icon, and lists its clips in a table
 * whose rows can be reordered by dragging. The ViewModel setter keeps the controller subscribed to
 * one model at a time, whose icon and clip-list changes redraw the icon or reload the table on the
 * main thread. ViewWillAppear fills the fields and hooks text, button and language events, and
 * ViewDidDisappear unhooks them and drops the model. The nested data source and delegate read
 * clips through the controller's ViewModel, so the table shows the same list the drop code
 * rearranges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AppKit;
using Foundation;
using SolneNia.ViewModels.Animation;

using SolneNia.Shared;

namespace SolneNia
{
  [Register("ClipPackEditorViewController")]
  public partial class ClipPackEditorViewController : NSViewController, IClipPackPanel, IStudioViewController
  {
    /// <summary>
    /// Private pasteboard type for row drags: the table is registered for it in ViewDidLoad,
    /// WriteRows writes it and AcceptDrop reads it, so only drags started in this table are
    /// accepted.
    /// </summary>
    const string kClipDragType = "kClipDragPosePackType";

    AnimationPackCustomContent viewModel;

    #region Constructors
    public ClipPackEditorViewController(IntPtr handle) : base(handle)
    {
    }
    #endregion

    public AnimationPackCustomContent ViewModel
    {
      get => viewModel;
      // The previous model is unhooked before the new one is stored, so a replaced or cleared
      // model no longer triggers reloads here.
      set
      {
        // Detatch Event Handlers
        if (viewModel != null)
        {
          viewModel.PropertyChanged -= ViewModel_PropertyChanged;
          viewModel.Animations.CollectionChanged -= Animations_CollectionChanged;
        }

        // Update Value
        viewModel = value;

        // Attach New Event Handlers
        if (viewModel != null)
        {
          viewModel.PropertyChanged += ViewModel_PropertyChanged;
          viewModel.Animations.CollectionChanged += Animations_CollectionChanged;
        }
      }
    }

    public ClipPackViewController RootViewController { get; set; }

    IStudioView IStudioViewController.ViewModel
    {
      get => ViewModel;
      set => ViewModel = (AnimationPackCustomContent)value;
    }

    public override void ViewDidLoad()
    {
      base.ViewDidLoad();

      // Configure UI
      ClipTableView.Delegate = new ClipPackEditorTableDelegate(this);
      ClipTableView.DataSource = new ClipPackEditorTableSource(this);
      // Local drags are limited to Move, matching ValidateDrop, which always answers Move.
      ClipTableView.RegisterForDraggedTypes(new string[] { kClipDragType });
      ClipTableView.SetDraggingSourceOperationMask(NSDragOperation.Move, true);
    }

    public void TranslateView()
    {
      Title = Resources.Strings.clip_pack;

      PackNameLabel.StringValue = Resources.Strings.editor_catalog_name;
      PackDescriptionLabel.StringValue = Resources.Strings.editor_catalog_desc;
      CreatorNameLabel.StringValue = Resources.Strings.main_creator_name;

      if (PackIconClearButton != null)
        PackIconClearButton.Title = Resources.Strings.editor_swatch_clear_button;
      if (PackIconExportButton != null)
        PackIconExportButton.Title = Resources.Strings.editor_export;
      if (PackIconImportButton != null)
        PackIconImportButton.Title = Resources.Strings.editor_import;
      if (IconBox != null)
        IconBox.Title = Resources.Strings.icon;
      if (ClipPackBox != null)
        ClipPackBox.Title = Resources.Strings.clip_pack;
    }

    void Localization_LanguageChanged(object sender, EventArgs e)
    {
      InvokeOnMainThread(TranslateView);
    }

    public override void ViewWillAppear()
    {
      // Before the fields are filled, a null ViewModel falls back to the tab controller's model,
      // which needs RootViewController to have been set by ClipPackViewController.ViewWillAppear.
      base.ViewWillAppear();

      // Fall back to the root view model
      if (ViewModel == null) ViewModel = RootViewController.ViewModel;

      // Populate Fields
      PackIconView.Image?.Dispose();
      // The old image is disposed just above before the pack icon bitmap is converted; with no
      // icon the view is left empty.
      PackIconView.Image = ViewModel?.PackIcon?.Bitmap?.ToNSImage();
      PackNameTextField.StringValue = ViewModel?.PackName?.ToString() ?? String.Empty;
      PackDescriptionTextField.StringValue = ViewModel?.PackDescription?.ToString() ?? String.Empty;
      CreatorNameTextField.StringValue = ViewModel?.PackCreatorName?.ToString() ?? String.Empty;

      // Hook Events
      PackNameTextField.Activated += PackNameTextField_Activated;
      // Text reaches the model only when a field is activated, not on each keystroke; these
      // handlers are removed in ViewDidDisappear so repeated appearances do not stack them.
      PackDescriptionTextField.Activated += PackDescriptionTextField_Activated;
      CreatorNameTextField.Activated += CreatorNameTextField_Activated;

      // These bindings dereference ViewModel, so a model must be in place by this point.
      if (PackIconClearButton != null) PackIconClearButton.BindCommand(ViewModel.ClearPackIcon);
      if (PackIconImportButton != null) PackIconImportButton.BindCommand(ViewModel.ImportPackIcon);
      if (PackIconExportButton != null) PackIconExportButton.BindCommand(ViewModel.ExportPackIcon);

      ClipTableView.ReloadData();
      Localization.LanguageChanged += Localization_LanguageChanged;
      TranslateView();
    }

    public override void ViewDidDisappear()
    {
      // Clearing ViewModel detaches its handlers and makes the next appearance fall back to the
      // root model again unless another one is assigned.
      base.ViewDidDisappear();

      // Clear View Model
      ViewModel = null;

      // Unhook Events
      PackNameTextField.Activated -= PackNameTextField_Activated;
      PackDescriptionTextField.Activated -= PackDescriptionTextField_Activated;
      CreatorNameTextField.Activated -= CreatorNameTextField_Activated;

      PackIconClearButton.UnbindCommand();
      PackIconExportButton.UnbindCommand();
      PackIconImportButton.UnbindCommand();

      Localization.LanguageChanged -= Localization_LanguageChanged;
    }

    void CreatorNameTextField_Activated(object sender, EventArgs e)
    {
      ViewModel.PackCreatorName = CreatorNameTextField.StringValue;
    }

    void PackDescriptionTextField_Activated(object sender, EventArgs e)
    {
      ViewModel.PackDescription = PackDescriptionTextField.StringValue;
    }

    void PackNameTextField_Activated(object sender, EventArgs e)
    {
      ViewModel.PackName = PackNameTextField.StringValue;
    }

    /// <summary>
    /// Only PackIcon changes are handled; the update is posted to the main thread because it
    /// touches views.
    /// </summary>
    void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      // Check for changes to the pack icon
      if (e.PropertyName == nameof(AnimationPackCustomContent.PackIcon))
      {
        // Update Image
        BeginInvokeOnMainThread(() =>
        {
          PackIconViewDidChange(null, EventArgs.Empty);
        });
      }
    }

    /// <summary>
    /// Any clip-list change, including the Remove and Insert made by AcceptDrop, posts a full
    /// reload to the main thread.
    /// </summary>
    void Animations_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
      this.BeginInvokeOnMainThread(() => ClipTableView.ReloadData());
    }

    /// <summary>
    /// Refreshing the bindings lets the clear and export buttons re-evaluate their commands after
    /// the icon changes.
    /// </summary>
    void PackIconViewDidChange(object sender, EventArgs e)
    {
      PackIconClearButton.RefreshCommandBindings();
      PackIconExportButton.RefreshCommandBindings();

      PackIconView.Image?.Dispose();
      PackIconView.Image = ViewModel?.PackIcon?.Bitmap?.ToNSImage();

      ClipTableView.ReloadData();
    }

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);

      // Clearing ViewModel on managed disposal unhooks the controller from the model's events.
      if (disposing)
      {
        ViewModel = null;
      }
    }

    public class ClipPackEditorTableSource : NSTableViewDataSource
    {
      private readonly ClipPackEditorViewController vc;

      public ClipPackEditorTableSource(ClipPackEditorViewController vc)
      {
        this.vc = vc;
      }

      AnimationPackCustomContent vm => vc.ViewModel;

      public override nint GetRowCount(NSTableView tableView)
      {
        return vc.ViewModel?.Animations?.Count ?? 0;
      }

      public override bool WriteRows(NSTableView tableView, NSIndexSet rowIndexes, NSPasteboard pboard)
      {
        // Pack into binary
        var data = NSKeyedArchiver.ArchivedDataWithRootObject(rowIndexes);
        pboard.SetDataForType(data, kClipDragType);
        return true;
      }

      /// <summary>
      /// Only the first dragged row moves. The source is removed first, so when it sat above the
      /// target the index drops by one: with A,B,C,D, dragging A (0) to row 3 leaves B,C,D, lowers
      /// the index to 2 and inserts to give B,C,A,D. Dragging D (3) to row 0 keeps index 0 and
      /// gives D,A,B,C. An index past the end is clamped to append; if no clip exists at the source
      /// index, nothing changes, and true is returned either way.
      /// </summary>
      public override bool AcceptDrop(NSTableView tableView, NSDraggingInfo info, nint row, NSTableViewDropOperation dropOperation)
      {
        // Fetch the drag packet
        var packet = (NSIndexSet)NSKeyedUnarchiver.UnarchiveObject(info.DraggingPasteboard.GetDataForType(kClipDragType));

        // Get and remove the source item
        var source = vm.Animations.ElementAtOrDefault((int)packet.FirstIndex);
        if (source != null)
        {
          vm.Animations.Remove(source);

          // Clamp row index
          var index = (int)row;
          if ((int)packet.FirstIndex < index) index--;
          if (index >= vm.Animations.Count) index = vm.Animations.Count;
          if (index < 0) index = 0;

          // Insert to new index
          vm.Animations.Insert(index, source);
        }
        return true;
      }

      public override NSDragOperation ValidateDrop(NSTableView tableView, NSDraggingInfo info, nint row, NSTableViewDropOperation dropOperation)
      {
        return NSDragOperation.Move;
      }
    }

    public class ClipPackEditorTableDelegate : NSTableViewDelegate
    {
      private ClipPackEditorViewController vc;

      public ClipPackEditorTableDelegate(ClipPackEditorViewController vc)
      {
        this.vc = vc;
      }

      /// <summary>
      /// Rows are reused or created by the layout identifier; ElementAtOrDefault yields null past
      /// the end, which the item view shows as empty fields.
      /// </summary>
      public override NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
      {
        // Get view model
        var vm = vc.ViewModel.Animations.ElementAtOrDefault((int)row);

        // Allocate or reuse view
        ClipPackTableItemView view = (ClipPackTableItemView)tableView.MakeView("ClipPackTableViewItemId", this);
        view.ViewModel = vm;
        return view;
      }

      /// <summary>
      /// The model is cleared on a removed row's item views so they unsubscribe from their clip;
      /// ToArray takes a snapshot of the subviews before iterating.
      /// </summary>
      public override void DidRemoveRowView(NSTableView tableView, NSTableRowView rowView, nint row)
      {
        foreach (var view in rowView.EnumerateSubviews().OfType<ClipPackTableItemView>().ToArray())
        {
          view.ViewModel = null;
        }
      }
    }
  }
}
