/*
 * Presents a browsable tree of mod folders and packages in an outline view, acting as that view's
 * own data source and delegate, and shows an editor preview on the right for the selected package.
 * The view model is created the first time the view appears, rooted at the Mods folder under the
 * configured documents path; assigning it subscribes to its property changes and reloads the
 * outline. Selection flows both ways. Picking a row sets the view model's SelectedItem, and
 * SelectedItem or file-change notifications re-sync the outline, swap the preview controller and
 * toggle the save and delete buttons. Button, path, search and double-click handlers are attached
 * on appearance and detached on disappearance.
 */
using AppKit;
using Foundation;
using System;
using System.Linq;
using System.ComponentModel;
using SolneNia.Shared;
using BRADATO;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.MyCC;
using System.IO;
using SolneNia.Resources;
using CoreGraphics;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.Animation;
using Linq = System.Linq;

namespace SolneNia
{
    public partial class MyCCViewController : NSViewController, INSOutlineViewDataSource, INSOutlineViewDelegate
    {
        ModManagerViewModel _viewModel;
        public ModManagerViewModel ViewModel
        {
            get => _viewModel;
            private set
            {
                // Assigning the same instance does nothing, so the handler is never attached twice
                // to one view model.
                if (ViewModel == value) return;
                if (ViewModel != null)
                {
                    ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                }

                _viewModel = value;
                if (ViewModel != null)
                {
                    ViewModel.PropertyChanged += ViewModel_PropertyChanged;
                    // The outline reloads only when a non-null view model is set; setting null
                    // just detaches the handler.
                    outliner.ReloadData();
                }
            }
        }

        public NSViewController CurrentPreviewViewController { get; private set; }

        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handling is dispatched to the main thread because every branch touches AppKit
            // views.
            this.BeginInvokeOnMainThread(() =>
            {
                switch (e.PropertyName)
                {
                    case nameof(ViewModel.SelectedItem):
                        UpdateSelection();
                        UpdateVisibility();
                        break;
                    case nameof(ViewModel.LastFileChanged):
                        // A change to the root folder reloads the whole tree (null item, with
                        // children); any other path reloads only the visible rows whose node path
                        // matches it.
                        if (ViewModel.LastFileChanged == ViewModel.RootFolder.Path)
                        {
                            outliner.ReloadItem(null, true);
                        }
                        else
                        {
                            for (nint row = 0; row < outliner.RowCount; row++)
                            {
                                var item = outliner.ItemAtRow(row) as NSCCTreeNode;
                                // Both paths are turned into file URL strings before comparing, so
                                // they are matched in the same form.
                                if (item is NSCCTreeNode && NSUrl.FromFilename(item.Tree.Path).AbsoluteString == NSUrl.FromFilename(ViewModel.LastFileChanged).AbsoluteString)
                                {
                                    outliner.ReloadItem(item, true);
                                }
                            }
                        }
                        // The selection is re-applied after the reload so that the selected row
                        // matches the view model again.
                        UpdateSelection();
                        break;
                }
            });
        }

        private void UpdateSelection()
        {
            if (ViewModel.SelectedItem != null)
            {
                // Only rows that are currently visible are searched, so an item inside a collapsed
                // folder has no row and is not selected.
                for (nint row = 0; row < outliner.RowCount; row++)
                {
                    var item = outliner.ItemAtRow(row) as NSCCTreeNode;
                    if (item is NSCCTreeNode && NSUrl.FromFilename(item.Tree.Path).AbsoluteString == NSUrl.FromFilename(ViewModel.SelectedItem.Path).AbsoluteString)
                    {
                        // The current row is not re-selected; passing false to SelectRow replaces
                        // the selection instead of extending it.
                        if (outliner.SelectedRow != row)
                        {
                            outliner.SelectRow(row, false);
                        }
                    }
                }
            }
            else
            {
                outliner.DeselectAll(this);
            }
        }

        private void UpdateVisibility()
        {
            // The previous preview is always torn down first, so at most one preview child
            // controller exists at a time.
            ClearLastPreview();

            // A preview is shown only for a package item with at least one content entry, and the
            // first entry decides the studio storyboard.
            if (PackageModSelected(out var mpvm))
            {
                // The as-cast yields null when the first entry's view model is of another type;
                // GetStoryboardForViewModel then matches no case and returns null, so no preview
                // is built.
                var smc = (mpvm.Content.First().ModItemViewModel as Sims4CustomContent);
                NSStoryboard sb = null;
                sb = GetStoryboardForViewModel(smc, sb);
                if (sb != null)
                {
                    var vc = sb.InstantiateControllerWithIdentifier("MyCC") as NSViewController;
                    // Only controllers that implement the studio interface receive the content as
                    // their view model.
                    if (vc is IStudioViewController svc)
                    {
                        svc.ViewModel = smc;
                    }
                    // Any earlier subviews are removed so the new preview is the panel's only
                    // content.
                    foreach (var sv in panel_right.Subviews)
                    {
                        sv.RemoveFromSuperview();
                    }
                    var frame = panel_right.Frame;
                    // The size is kept and only Y is lowered by 40; for example, a frame at (0,
                    // 100) gives the preview (0, 60).
                    frame = new CGRect(new CGPoint(frame.Location.X, frame.Location.Y - 40), frame.Size);
                    vc.View.Frame = frame;
                    // The width and height masks let the preview follow the panel when it is
                    // resized.
                    vc.View.AutoresizingMask = NSViewResizingMask.WidthSizable | NSViewResizingMask.HeightSizable;
                    panel_right.AddSubview(vc.View);
                    // The controller is registered as a child here, and ClearLastPreview later
                    // undoes both this link and the view insertion.
                    AddChildViewController(vc);

                    CurrentPreviewViewController = vc;
                    panel_right.Hidden = false;
                }
                path.Url = NSUrl.FromFilename(ViewModel.RootFolder.Path);
                panel_right.Hidden = false;
                save_button.Hidden = false;
                delete_button.Hidden = false;
            }
            else
            {
                // Without a previewable package, the panel and save button are hidden, while
                // delete stays visible for any package selection, even one with no content.
                panel_right.Hidden = true;
                save_button.Hidden = true;
                delete_button.Hidden = (!(ViewModel.SelectedItem is ModPackageViewModel));
            }
            // The path control ends up showing the selected item's path, or the root folder's path
            // when nothing is selected.
            path.Url = NSUrl.FromFilename((ViewModel.SelectedItem ?? ViewModel.RootFolder).Path);
        }

        private bool PackageModSelected(out ModPackageViewModel mpvm)
        {
            mpvm = ViewModel?.SelectedItem as ModPackageViewModel;
            // Returns false when there is no view model, when the selection is not a package, or
            // when the package content is empty; mpvm is still set for an empty package.
            return mpvm != null && Linq.Enumerable.Any(mpvm.Content);
        }

        private void ClearLastPreview()
        {
            // Teardown clears the view model, removes the view, detaches the controller from this
            // parent and disposes it, then forgets the reference.
            if (CurrentPreviewViewController != null)
            {
                if (CurrentPreviewViewController is IStudioViewController svc)
                {
                    svc.ViewModel = null;
                }
                CurrentPreviewViewController.View.RemoveFromSuperview();
                CurrentPreviewViewController.RemoveFromParentViewController();
                CurrentPreviewViewController.Dispose();
                CurrentPreviewViewController = null;
            }
        }

        /// <summary>
        /// Maps the content view model's runtime type to a studio storyboard, and the first
        /// matching case wins if a type matches more than one. An unmatched type, or null, returns
        /// the sb argument unchanged.
        /// </summary>
        private static NSStoryboard GetStoryboardForViewModel(Sims4CustomContent vm, NSStoryboard sb)
        {
            switch (vm)
            {
                case ObjectCustomContentViewModel _:
                    sb = BRADATOStoryboard.ObjectStudio;
                    break;
                case CASStandalone _:
                    sb = BRADATOStoryboard.CASStudio;
                    break;
                case FloorStandalone _:
                    sb = BRADATOStoryboard.FloorStudio;
                    break;
                case TerrainPaintStandalone _:
                    sb = BRADATOStoryboard.TerrainStudio;
                    break;
                case RoofPatternStandalone _:
                    sb = BRADATOStoryboard.RoofStudio;
                    break;
                case WallPatternStandalone _:
                    sb = BRADATOStoryboard.WallStudio;
                    break;
                case AnimationPackCustomContent _:
                    sb = BRADATOStoryboard.ClipStudio;
                    break;
                case BuyBuildSims4CustomContent _:
                    sb = BRADATOStoryboard.BuyBuildStudio;
                    break;
            }

            return sb;
        }

        public MyCCViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // Wiring the weak delegate and data source to this controller is what makes the
            // outline call the exported methods below.
            outliner.WeakDelegate = this;
            outliner.WeakDataSource = this;
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
            delete_button.Activated += DeleteButton_Activated;
            save_button.Activated += SaveButton_Activated;
            Localization.LanguageChanged += Localization_LanguageChanged;
            path.Activated += Path_Activated;
            search.Activated += Search_Activated;
            outliner.DoubleClick += Outliner_DoubleClick;
        }

        void Outliner_DoubleClick(object sender, EventArgs e)
        {
            // ClickedRow is -1 when the double-click is not on a row, so ItemAtRow gives null and
            // nothing happens.
            var item = outliner.ItemAtRow(outliner.ClickedRow);
            if (item != null)
            {
                if (outliner.IsItemExpanded(item))
                {
                    outliner.CollapseItem(item);
                }
                else
                {
                    outliner.ExpandItem(item);
                }
            }
        }

        private void Search_Activated(object sender, EventArgs e)
        {
            // The filter is handed to the view model, and a full reload makes the outline query
            // the tree again.
            ViewModel.Filter = search.StringValue;
            outliner.ReloadData();
        }

        private void Path_Activated(object sender, EventArgs e)
        {
            // Clicks that do not land on a path component do nothing.
            if (path.ClickedPathItem == null) return;
            // The root folder is added to its descendants so that the root component can also be
            // matched, and components are matched by their file URL strings.
            var item = ViewModel.RootFolder.Descendants.Union(new[] { ViewModel.RootFolder }).FirstOrDefault(x => NSUrl.FromFilename(x.Path).FilePathUrl.AbsoluteString == path.ClickedPathItem.Url.FilePathUrl.AbsoluteString);
            if (item != null)
            {
                UserFileUtil.ShowFile(item.Path);
            }
        }

        void TranslateView()
        {
            // The title is set only once the view is in a window.
            if (View?.Window != null)
            {
                View.Window.Title = Strings.my_cc;
            }
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            delete_button.Activated -= DeleteButton_Activated;
            save_button.Activated -= SaveButton_Activated;
            Localization.LanguageChanged -= Localization_LanguageChanged;
            path.Activated -= Path_Activated;
            search.Activated -= Search_Activated;
            outliner.DoubleClick -= Outliner_DoubleClick;
        }

        void Localization_LanguageChanged(object sender, EventArgs e)
        {
            TranslateView();
        }

        public override void ViewDidAppear()
        {
            base.ViewDidAppear();
            TranslateView();
            if (ViewModel == null)
            {
                // The view model is created on first appearance rather than on load because it
                // takes the window as its IWindow; later appearances keep the same view model.
                ViewModel = new ModManagerViewModel(AppModel.Instance.GlobalFiles, Path.Combine(AppModel.Instance.Settings.SimsDocumentsPath, "Mods"), View.Window as IWindow);
            }
        }

        private void SaveButton_Activated(object sender, EventArgs e)
        {
            var mpvm = GetMpvm();
            // Nothing runs when the selection is not a package.
            mpvm?.SavePackage.Execute(mpvm);
        }

        private void DeleteButton_Activated(object sender, EventArgs e)
        {
            // The delete command runs only for a package selection; folders and other nodes are
            // ignored.
            if (ViewModel.SelectedItem is ModPackageViewModel mpvm)
            {
                mpvm.DeletePackage.Execute(mpvm);
            }
        }

        private ModPackageViewModel GetMpvm()
        {
            return ViewModel.SelectedItem as ModPackageViewModel ;
        }

        [Export("outlineView:numberOfChildrenOfItem:")]
        public nint GetChildrenCount(NSOutlineView outlineView, NSObject item)
        {
            // A null item stands for the invisible root, so the root folder's children are
            // counted; with no view model yet, the outline is empty.
            if (item is NSCCTreeNode ct)
            {
                return ct.Tree.Children.Count();
            }
            if (ViewModel == null) return 0;
            return ViewModel.RootFolder.Children.Count();
        }

        /// <summary>
        /// Keeps the row wrappers alive for as long as the outline may show them, one per node.
        /// </summary>
        readonly Dictionary<ICCTreeNode, NSCCTreeNode> wrappers = new Dictionary<ICCTreeNode, NSCCTreeNode>();

        /// <summary>
        /// Returns the cached wrapper for a node and creates it on first request, so one node
        /// always maps to one wrapper object.
        /// </summary>
        NSCCTreeNode Wrap(ICCTreeNode tree)
        {
            if (!wrappers.TryGetValue(tree, out var wrapper))
            {
                wrapper = new NSCCTreeNode(tree);
                wrappers[tree] = wrapper;
            }
            return wrapper;
        }

        [Export("outlineView:child:ofItem:")]
        public NSObject GetChild(NSOutlineView outlineView, nint childIndex, NSObject item)
        {
            if (item is NSCCTreeNode ct)
            {
                // The same wrapper is returned for a node on every call, as the outline does not
                // keep the items of its rows alive.
                return Wrap(ct.Tree.Children.ElementAt((int)childIndex));
            }
            // Children are reached by position with ElementAt, so the index must be below the
            // count that GetChildrenCount returned for the same item.
            return Wrap(ViewModel.RootFolder.Children.ElementAt((int)childIndex));
        }

        [Export("outlineView:objectValueForTableColumn:byItem:")]
        public NSObject GetObjectValue(NSOutlineView outlineView, NSTableColumn tableColumn, NSObject item)
        {
            // The row's item is its own object value; the cell view built in GetView shows the
            // name.
            return item;
        }

        [Export("outlineView:isItemExpandable:")]
        public bool ItemExpandable(NSOutlineView outlineView, NSObject item)
        {
            if (item is NSCCTreeNode ct)
            {
                return ct.Tree.Children.Any();
            }
            // Anything that is not a wrapper, including the root's null item, is reported as not
            // expandable.
            return false;
        }

        [Export("outlineView:shouldSelectItem:")]
        public bool ShouldSelectItem(NSOutlineView outlineView, NSObject item)
        {
            return true;
        }

        [Export("outlineView:shouldSelectTableColumn:")]
        public bool ShouldSelectTableColumn(NSOutlineView outlineView, NSTableColumn tableColumn)
        {
            // Rows can always be selected, but column headers never can.
            return false;
        }

        [Export("outlineView:viewForTableColumn:item:")]
        public NSView GetView(NSOutlineView outlineView, NSTableColumn tableColumn, NSObject item)
        {
            var treeNode = (NSCCTreeNode)item;
            MyCCItemCellView result;

            // The cell identifier is chosen by node type. The merged-package case is tested before
            // the plain package case, and any other node type throws NotSupportedException.
            switch (treeNode.Tree)
            {
                case ModMergedPackageViewModel _:
                    result = (MyCCItemCellView)outlineView.MakeView("MyCCMerged", this);
                    break;
                case ModPackageViewModel _:
                    result = (MyCCItemCellView)outlineView.MakeView("MyCCPackage", this);
                    break;
                case ModFolderViewModel _:
                    result = (MyCCItemCellView)outlineView.MakeView($"MyCCFolder", this);
                    break;
                default:
                    throw new NotSupportedException();
            }

            result.SetText(treeNode.Tree.Name);
            return result;
        }

        [Export("outlineViewSelectionDidChange:")]
        public void SelectionDidChange(NSNotification notification)
        {
            // With no selection, SelectedRow is -1 and yields no wrapper, so clearing the
            // selection leaves the view model's SelectedItem unchanged.
            if (outliner.ItemAtRow(outliner.SelectedRow) is NSCCTreeNode)
            {
                ViewModel.SelectedItem = ((NSCCTreeNode)outliner.ItemAtRow(outliner.SelectedRow)).Tree;
            }
        }

        public override void RightMouseDown(NSEvent theEvent)
        {
            // The click point is converted from window to outline coordinates to find the row
            // under the pointer.
            var loc = outliner.ConvertPointFromView(theEvent.LocationInWindow, null);
            var row = outliner.GetRow(loc);
            if (outliner.ItemAtRow(row) is NSCCTreeNode tree_node)
            {
                // Only folders get a context menu; its items are built from the view model's
                // folder menu, and each is bound to the clicked folder.
                if (tree_node.Tree is ModFolderViewModel folder)
                {
                    var menu = new NSMenu();
                    foreach (var mi in ViewModel.FolderMenu.Submenu)
                    {
                        var item = new BRADATOMenuItemMacDynamic(mi);
                        item.InitializeOptions(folder);
                        menu.AddItem(item);
                    }
                    NSMenu.PopUpContextMenu(menu, theEvent, outliner);
                }
            }
            // The base handler still runs whether or not a menu was shown.
            base.RightMouseDown(theEvent);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The view model is disposed together with the controller.
            ViewModel?.Dispose();
        }
    }
}
