/*
 * Drives a macOS editor panel for the clips of a custom animation pack: a collection view lists
 * the view model's animations, selecting a tile makes it the selected animation, and drag-and-drop
 * inside the view reorders the list. The view model comes from RootViewController each time the
 * view appears. Selection flows one way: ItemsSelected writes the view model, whose
 * PropertyChanged event feeds the SelectedAnimation setter, which rebinds the per-clip buttons and
 * fills the name, description and icon fields. Control event handlers and the language listener
 * are attached in ViewWillAppear and detached in ViewWillDisappear, so the two calls must stay
 * paired. Collection and icon changes are posted to the main thread before the views are touched.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using AppKit;
using Foundation;
using SolneNia.Data.IO.Images;
using SolneNia.Resources;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Animation;

namespace SolneNia
{
    [Register("ClipPackClipEditorViewController")]
    public class ClipPackClipEditorViewController : NSViewController, IClipPackPanel, IShowEAClipExtractorViewController, INSCollectionViewDataSource, INSCollectionViewDelegate
    {
        /// <summary>
        /// Private pasteboard type shared by three places: ViewDidLoad registers it for drops,
        /// WriteItems writes under it, and AcceptDrop reads it back. Only drags carrying this type
        /// are offered to the view.
        /// </summary>
        private const string kClipDragType = "kClipDragType";

        /// <summary>
        /// Backing field for ViewModel; only change it through the property so event subscriptions
        /// follow it.
        /// </summary>
        private AnimationPackCustomContent viewModel;
        /// <summary>
        /// Backing field for SelectedAnimation; the setter keeps button bindings and the
        /// PropertyChanged subscription in step with it.
        /// </summary>
        private AnimationContent selectedAnimation;

        /// <summary>
        /// Handed to the extractor dialog's controller in PrepareForSegue.
        /// </summary>
        public ExportEAClipView ExportEAClipView { get; set; }
        /// <summary>
        /// Must be set before the view appears, because ViewWillAppear reads its ViewModel without
        /// a null check.
        /// </summary>
        public ClipPackViewController RootViewController { get; set; }

        #region CollectionView Events

        /// <summary>
        /// Reports zero items while no view model or animation list is attached, so the view can
        /// load before ViewWillAppear assigns one.
        /// </summary>
        public nint GetNumberofItems(NSCollectionView collectionView, nint section)
            => ViewModel?.Animations?.Count ?? default;

        public NSCollectionViewItem GetItem(NSCollectionView collectionView, NSIndexPath indexPath)
        {
            // ElementAtOrDefault yields null for an index past the end, and the tile is then shown
            // with no image and empty text.
            var contentItem = ViewModel.Animations.ElementAtOrDefault((int)indexPath.Item);

            var item = (ClipPackCollectionViewItem)collectionView.MakeItem(nameof(ClipPackCollectionViewItem),
                indexPath);
            // MakeItem can hand back a recycled tile, so its old image is disposed before the new
            // one replaces it.
            item.ImageView?.Image?.Dispose();
            item.ImageView.Image = contentItem?.DisplayIcon?.Bitmap?.ToNSImage();
            item.TextField.StringValue = contentItem?.Index.ToString() ?? string.Empty;
            return item;
        }

        [Export("collectionView:didSelectItemsAtIndexPaths:")]
        public void ItemsSelected(NSCollectionView collectionView, NSSet indexPaths)
        {
            // Maps each selected index path to its animation and keeps the first non-null one; if
            // none map, the view model's selection becomes null.
            var selectedItem = indexPaths.OfType<NSIndexPath>()
                .Select(x => ViewModel.Animations.ElementAtOrDefault((int)x.Item))
                .Where(x => x != null).FirstOrDefault();
            ViewModel.SelectedAnimation = selectedItem;
        }

        /// <summary>
        /// Every tile may be dragged; ValidateDrop and AcceptDrop then limit what a drop does.
        /// </summary>
        [Export("collectionView:canDragItemsAtIndexPaths:withEvent:")]
        public bool CanDragItems(NSCollectionView collectionView, NSSet indexPaths, NSEvent theEvent)
            => true;

        [Export("collectionView:writeItemsAtIndexPaths:toPasteboard:")]
        public bool WriteItems(NSCollectionView collectionView, NSSet indexPaths, NSPasteboard pasteboard)
        {
            // Archives the whole set of dragged index paths; AcceptDrop unarchives it and moves
            // only the first path it finds.
            NSData draggingData = NSKeyedArchiver.ArchivedDataWithRootObject(indexPaths);
            pasteboard.SetDataForType(draggingData, kClipDragType);

            return true;
        }

        [Export("collectionView:acceptDrop:indexPath:dropOperation:")]
        public bool AcceptDrop(NSCollectionView collectionView, NSDraggingInfo draggingInfo,
            NSIndexPath indexPath, NSCollectionViewDropOperation dropOperation)
        {
            // Reads back the index-path set that WriteItems archived under kClipDragType.
            var dragIndex = draggingInfo.DraggingPasteboard.GetDataForType(kClipDragType);
            var sourceItem = ((NSSet)NSKeyedUnarchiver.UnarchiveObject(dragIndex))
                .OfType<NSIndexPath>().FirstOrDefault();

            var content = ViewModel.Animations.ElementAtOrDefault((int)sourceItem.Item);
            if (content != null)
            {
                // Removing first shrinks the list by one, so a drop index past the source shifts
                // down by one and is clamped to the new count below. Dropping the last of three
                // items past the end gives index 3, shifted to 2, and it is inserted at 2.
                ViewModel.Animations.Remove(content);
                // Moving toward the front needs no shift: dragging the item at 2 to index 0
                // removes it, keeps index 0 and inserts it first.
                var index = (int)indexPath.Item;
                if ((int)sourceItem.Item < index)
                {
                    index--;
                }
                if (index >= ViewModel.Animations.Count)
                {
                    index = ViewModel.Animations.Count;
                }

                // Keeps Insert in range if a negative index ever arrives; the upper clamp above
                // does the same for the other end.
                if (index < 0)
                {
                    index = 0;
                }

                ViewModel.Animations.Insert(index, content);
            }

            // The drop reports success even when the dragged index no longer maps to an animation
            // and nothing moved.
            return true;
        }

        [Export(
            "collectionView:validateDrop:proposedIndexPath:dropOperation:")]
        public NSDragOperation ValidateDrop(NSCollectionView collectionView, NSDraggingInfo draggingInfo,
            ref NSIndexPath proposedDropIndexPath, ref NSCollectionViewDropOperation proposedDropOperation)
        {
            // Forces every drop to land between tiles rather than on one, and the proposed index
            // path is left as given, so AcceptDrop always receives an insertion point.
            proposedDropOperation = NSCollectionViewDropOperation.Before;
            return NSDragOperation.Move;
        }
        #endregion

        /// <summary>
        /// Called by the runtime when the controller is created from the storyboard.
        /// </summary>
        public ClipPackClipEditorViewController(IntPtr handle) : base(handle)
        {
        }

        /// <summary>
        /// Only the clip extractor segue is gated: it runs only while the export mode is Game, and
        /// any other segue is always allowed.
        /// </summary>
        public override bool ShouldPerformSegue(string identifier, NSObject sender) => identifier != ClipExtractorSegue
            || ViewModel.ExportMode == AnimationExportMode.Game;

        public override void PrepareForSegue(NSStoryboardSegue segue, NSObject sender)
        {
            base.PrepareForSegue(segue, sender);

            // Passes ExportEAClipView to the dialog as its view model before it is shown.
            if (segue.Identifier == ClipExtractorSegue)
            {
                ((ExportEAClipViewController)segue.DestinationController).ViewModel = ExportEAClipView;
            }
        }

        public AnimationPackCustomContent ViewModel
        {
            get => viewModel;
            set
            {
                // Assigning the same instance again is ignored, so its handlers are never attached
                // twice.
                if (ReferenceEquals(viewModel, value)) return;

                if (viewModel != null)
                {
                    // Detaches from the outgoing view model first, so its list and property events
                    // no longer reach this controller.
                    viewModel.Animations.CollectionChanged -= Animations_CollectionChanged;
                    ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                }

                viewModel = value;

                if (viewModel != null)
                {
                    viewModel.Animations.CollectionChanged += Animations_CollectionChanged;
                    ViewModel.PropertyChanged += ViewModel_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Compared against segue identifiers in both ShouldPerformSegue and PrepareForSegue.
        /// </summary>
        public string ClipExtractorSegue => "ShowClipExtractorDialogSegue";

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // The controller serves as both data source and delegate, so the collection view calls
            // the methods in the region above.
            ClipCollectionView.DataSource = this;
            ClipCollectionView.Delegate = this;
            ClipCollectionView.RegisterForDraggedTypes(new[] { kClipDragType });
            // Drags may move tiles within this application; for destinations outside it, only the
            // generic operation is offered.
            ClipCollectionView.SetDraggingSource(NSDragOperation.Move, true);
            ClipCollectionView.SetDraggingSource(NSDragOperation.Generic, false);

            // Empties the rig popup so ViewWillAppear's ItemCount check fills it from the view
            // model the first time the view appears.
            RigSelectButton.RemoveAllItems();
        }

        /// <summary>
        /// Applies the localized strings to labels, buttons and both export-mode segments; it runs
        /// on each appearance and on every language change.
        /// </summary>
        public void TranslateView()
        {
            RigLabel.StringValue = Strings.clip_rig;
            ClipNameLabel.StringValue = Strings.clip_name;
            ClipDescriptionLabel.StringValue = Strings.editor_catalog_desc;

            AddButton.Title = Strings.editor_add;
            DeleteButton.Title = Strings.editor_delete;

            ClipImportButton.Title = Strings.editor_import;
            ClipExportButton.Title = Strings.editor_export;
            ClipIconClearButton.Title = Strings.editor_swatch_clear_button;
            ClipIconImportButton.Title = Strings.editor_import;
            ClipIconExportButton.Title = Strings.editor_export;
            IconBox.Title = Strings.icon;

            ClipExportModeControl.SetLabel(Strings.animation_export_blank_clip, 0);
            ClipExportModeControl.SetLabel(Strings.animation_export_ea_clip, 1);
        }

        /// <summary>
        /// The language event is marshalled to the main thread before labels are rewritten.
        /// </summary>
        private void Localization_LanguageChanged(object sender, EventArgs e) =>
            InvokeOnMainThread(TranslateView);

        public override void ViewWillAppear()
        {
            // Register the view view model
            ViewModel = RootViewController.ViewModel;

            // Pulls the current selection into the view, which binds the per-clip buttons and
            // fills the fields.
            SelectedAnimation = ViewModel.SelectedAnimation;

            // Falls back to the first rig option when none is chosen; with no options it stays
            // null.
            if (ViewModel.SelectedRigOption == null)
            {
                ViewModel.SelectedRigOption = ViewModel.RigOptions.FirstOrDefault();
            }

            // The popup is filled only while it is empty, so showing the view again does not
            // duplicate entries; later changes to RigOptions are not reflected.
            if (RigSelectButton.ItemCount == 0)
            {
                foreach (var rigOption in ViewModel.RigOptions)
                {
                    RigSelectButton.AddItem(rigOption.Name);
                }

                // IndexOf returns -1 when the selected option is not in the list, and an index of
                // -1 leaves no popup item selected.
                RigSelectButton.SelectItem(ViewModel.RigOptions.IndexOf(ViewModel.SelectedRigOption));
            }

            // Game maps to segment 1 and every other mode to segment 0, the reverse of the mapping
            // in ClipExportModeControl_Activated.
            ClipExportModeControl.SelectedSegment =
                (nint)(ViewModel.ExportMode == AnimationExportMode.Game ? 1 : 0);

            // These subscriptions are removed in ViewWillDisappear; attaching them anywhere else
            // would double them on the next appearance.
            RigSelectButton.Activated += RigSelectButton_Activated;
            ClipExportModeControl.Activated += ClipExportModeControl_Activated;
            ClipNameTextField.Activated += ClipNameTextField_Activated;
            ClipDescriptionTextField.Activated += ClipDescriptionTextField_Activated;

            NSButtonCommandBindings.BindCommand(AddButton, ViewModel.AddAnimation);
            NSButtonCommandBindings.BindCommand(DeleteButton, ViewModel.RemoveAnimation);

            // Reloads because the view model may differ from the one shown when the view last
            // appeared.
            ClipCollectionView.ReloadData();

            Localization.LanguageChanged += Localization_LanguageChanged;

            TranslateView();

            base.ViewWillAppear();
        }

        public override void ViewWillDisappear()
        {
            // The ViewModel subscriptions are not cleared here, so collection and selection
            // changes keep reaching this controller while it is hidden.
            base.ViewWillDisappear();

            // Unregister the animation
            SelectedAnimation = null;

            RigSelectButton.Activated -= RigSelectButton_Activated;
            ClipExportModeControl.Activated -= ClipExportModeControl_Activated;
            ClipNameTextField.Activated -= ClipNameTextField_Activated;
            ClipDescriptionTextField.Activated -= ClipDescriptionTextField_Activated;

            NSButtonCommandBindings.UnbindCommand(AddButton);
            NSButtonCommandBindings.UnbindCommand(DeleteButton);

            Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        private void ClipExportModeControl_Activated(object sender, EventArgs e)
        {
            // Handle UI selection
            ViewModel.ExportMode = (AnimationExportMode)(ClipExportModeControl.SelectedSegment == 0 ? 0 : 1);
        }

        private void RigSelectButton_Activated(object sender, EventArgs e)
        {
            // Handle UI selection
            ViewModel.SelectedRigOption =
                ViewModel.RigOptions.ElementAtOrDefault((int)RigSelectButton.IndexOfSelectedItem);
        }

        public AnimationContent SelectedAnimation
        {
            get => selectedAnimation;
            set
            {
                // Setting the same animation again is ignored, so buttons are not rebound and the
                // handler is not attached twice.
                if (ReferenceEquals(selectedAnimation, value)) return;

                // Unbinds the buttons from the outgoing animation's commands before they are bound
                // to the new one.
                if (selectedAnimation != null)
                {
                    selectedAnimation.PropertyChanged -= SelectedAnimation_PropertyChanged;

                    NSButtonCommandBindings.UnbindCommand(ClipExportButton);
                    NSButtonCommandBindings.UnbindCommand(ClipImportButton);

                    NSButtonCommandBindings.UnbindCommand(ClipIconExportButton);
                    NSButtonCommandBindings.UnbindCommand(ClipIconImportButton);
                    NSButtonCommandBindings.UnbindCommand(ClipIconClearButton);
                }

                selectedAnimation = value;

                // A null value leaves the buttons unbound and the fields holding the previous
                // animation's values.
                if (selectedAnimation != null)
                {
                    NSButtonCommandBindings.BindCommand(ClipIconImportButton, selectedAnimation.ImportPackIcon);
                    NSButtonCommandBindings.BindCommand(ClipImportButton, selectedAnimation.ImportAnimation);

                    NSButtonCommandBindings.BindCommand(ClipIconExportButton, selectedAnimation.ExportPackIcon);
                    NSButtonCommandBindings.BindCommand(ClipExportButton, selectedAnimation.ExportAnimation);

                    NSButtonCommandBindings.BindCommand(ClipIconClearButton, selectedAnimation.ClearPackIcon);

                    // Segment 0 shows the animation's file name in place of its translated label.
                    ClipExportModeControl.SetLabel(selectedAnimation.FileName, 0);

                    // The old icon image is disposed before a fresh NSImage is made from the
                    // animation's bitmap; a missing icon or bitmap leaves the view empty.
                    ClipIconView.Image?.Dispose();
                    ClipIconView.Image = selectedAnimation.DisplayIcon?.Bitmap?.ToNSImage();

                    ClipNameTextField.StringValue = selectedAnimation.PackName ?? string.Empty;
                    ClipDescriptionTextField.StringValue = selectedAnimation.PackDescription ?? string.Empty;

                    // Subscribing last means the field updates above do not trigger
                    // SelectedAnimation_PropertyChanged.
                    selectedAnimation.PropertyChanged += SelectedAnimation_PropertyChanged;
                }
            }
        }

        private void SelectedAnimation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(AnimationContent.FileName):
                    // Unlike the icon case, this runs on whatever thread raised the event, without
                    // marshalling to the main thread.
                    ClipExportModeControl.SetLabel(selectedAnimation.FileName, 0);
                    break;
                case nameof(AnimationContent.DisplayIcon):
                {
                    // The icon may change off the main thread, so the view work is posted there.
                    BeginInvokeOnMainThread(() =>
                    {
                        ClipIconView.Image?.Dispose();
                        ClipIconView.Image = selectedAnimation.DisplayIcon?.Bitmap?.ToNSImage();
                        // The icon export and clear buttons are refreshed because their commands
                        // may depend on whether an icon exists.
                        NSButtonCommandBindings.RefreshCommandBindings(ClipIconExportButton);
                        NSButtonCommandBindings.RefreshCommandBindings(ClipIconClearButton);
                        // Reloads every tile so the list icon matches the new one.
                        ClipCollectionView.ReloadData();
                    });
                    break;
                }
            }
        }

        private void ClipNameTextField_Activated(object sender, EventArgs e)
        {
            // Edits are written back only when a field is activated, and ignored while no
            // animation is selected.
            if (SelectedAnimation == null) return;
            SelectedAnimation.PackName = ClipNameTextField.StringValue;
        }

        private void ClipDescriptionTextField_Activated(object sender, EventArgs e)
        {
            if (SelectedAnimation == null) return;
            SelectedAnimation.PackDescription = ClipDescriptionTextField.StringValue;
        }

        private void Animations_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // List changes can come from any thread and during teardown, so view access is posted
            // to the main thread and guarded against outlets that have already been released.
            BeginInvokeOnMainThread(() =>
            {
                ClipCollectionView?.ReloadData();
                // The delete command is re-queried because its availability can change with the
                // list's contents.
                if (DeleteButton != null) NSButtonCommandBindings.RefreshCommandBindings(DeleteButton);
            });
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of the view model's selected animation is forwarded; other property
            // changes are ignored here.
            if (e.PropertyName == nameof(AnimationPackCustomContent.SelectedAnimation))
            {
                BeginInvokeOnMainThread(() => { SelectedAnimation = ViewModel.SelectedAnimation; });
            }
        }

        /// <summary>
        /// After the base disposal, the two setters run with null to detach every handler and
        /// unbind the clip buttons.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                ViewModel = null;
                SelectedAnimation = null;
            }
        }

        /// <summary>
        /// Outlets are connected from the storyboard and stay null until the view has loaded.
        /// </summary>
        [Outlet]
        private NSButton AddButton { get; set; }

        [Outlet]
        private NSCollectionView ClipCollectionView { get; set; }

        [Outlet]
        private NSTextField ClipDescriptionLabel { get; set; }

        [Outlet]
        private NSTextField ClipDescriptionTextField { get; set; }

        [Outlet]
        private NSButton ClipExportButton { get; set; }

        [Outlet]
        private NSSegmentedControl ClipExportModeControl { get; set; }

        [Outlet]
        private NSButton ClipIconClearButton { get; set; }

        [Outlet]
        private NSButton ClipIconExportButton { get; set; }

        [Outlet]
        private NSButton ClipIconImportButton { get; set; }

        [Outlet]
        private NSImageView ClipIconView { get; set; }

        [Outlet]
        private NSButton ClipImportButton { get; set; }

        [Outlet]
        private NSTextField ClipNameLabel { get; set; }

        [Outlet]
        private NSTextField ClipNameTextField { get; set; }

        [Outlet]
        private NSButton DeleteButton { get; set; }

        [Outlet]
        private NSBox IconBox { get; set; }

        [Outlet]
        private NSTextField RigLabel { get; set; }

        [Outlet]
        private NSPopUpButton RigSelectButton { get; set; }

        private void ReleaseDesignerOutlets()
        {
            if (IconBox != null)
            {
                IconBox.Dispose();
                IconBox = null;
            }

            if (AddButton != null)
            {
                AddButton.Dispose();
                AddButton = null;
            }

            if (ClipCollectionView != null)
            {
                ClipCollectionView.Dispose();
                ClipCollectionView = null;
            }

            if (ClipDescriptionLabel != null)
            {
                ClipDescriptionLabel.Dispose();
                ClipDescriptionLabel = null;
            }

            if (ClipDescriptionTextField != null)
            {
                ClipDescriptionTextField.Dispose();
                ClipDescriptionTextField = null;
            }

            if (ClipExportButton != null)
            {
                ClipExportButton.Dispose();
                ClipExportButton = null;
            }

            if (ClipExportModeControl != null)
            {
                ClipExportModeControl.Dispose();
                ClipExportModeControl = null;
            }

            if (ClipIconClearButton != null)
            {
                ClipIconClearButton.Dispose();
                ClipIconClearButton = null;
            }

            if (ClipIconExportButton != null)
            {
                ClipIconExportButton.Dispose();
                ClipIconExportButton = null;
            }

            if (ClipIconImportButton != null)
            {
                ClipIconImportButton.Dispose();
                ClipIconImportButton = null;
            }

            if (ClipIconView != null)
            {
                ClipIconView.Dispose();
                ClipIconView = null;
            }

            if (ClipImportButton != null)
            {
                ClipImportButton.Dispose();
                ClipImportButton = null;
            }

            if (ClipNameLabel != null)
            {
                ClipNameLabel.Dispose();
                ClipNameLabel = null;
            }

            if (ClipNameTextField != null)
            {
                ClipNameTextField.Dispose();
                ClipNameTextField = null;
            }

            if (DeleteButton != null)
            {
                DeleteButton.Dispose();
                DeleteButton = null;
            }

            if (RigLabel != null)
            {
                RigLabel.Dispose();
                RigLabel = null;
            }

            if (RigSelectButton != null)
            {
                RigSelectButton.Dispose();
                RigSelectButton = null;
            }
        }
    }
}
