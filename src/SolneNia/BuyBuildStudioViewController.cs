/*
 * Sets up the AppKit controllers for build/buy studio editing, for wall corner textures and for
 * the asset picker's filter bar. BuyBuildStudioViewController fills PreviewNode with SceneKit
 * nodes taken from the view model's selected LOD or, when there is none, from the wall pattern,
 * roof pattern or swatch mesh. It looks up its mesh and rig editors among its child controllers,
 * caches them, and pushes the view model and selected rig into them. It shows the rig-slot tab
 * only when rigs exist, and tab selection drives IsEditingRigs. WallCornerTextureEditor lists a
 * wall swatch's corner textures in a table and previews the selected one.
 * AssetPickerFilterViewController builds, per picker type, the list of storyboard identifiers
 * shown as filter items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AppKit;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using BRADATO;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Logging;
using SolneNia.Shared;
using SolneNia.Shared.Common;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.Shared.ViewModels.Objects;
using SolneNia.ViewModels;
using SolneNia.ViewModels.BuildBuy;
using SceneKit;

namespace SolneNia
{
	[Register("BuyBuildStudioViewController")]
	public partial class BuyBuildStudioViewController : StudioViewController<ViewModels.Generic.BuyBuildSims4CustomContent>, INSTabViewDelegate
	{
		/// <summary>
		/// Filled by MeshEditorViewController from the first matching child controller.
		/// </summary>
		ObjectMeshEditorViewController meshEditorViewController;
		/// <summary>
		/// Filled by RigEditorViewController, and set back to null by SetSwatch when the rig editor
		/// is torn down.
		/// </summary>
		RigEditorViewController _rigEditorViewController;
		/// <summary>
		/// The tab item whose identifier is "RigSlot", kept so ViewDidLoad can add it back after
		/// taking it out of tab_view.
		/// </summary>
		NSTabViewItem rigtab;

		public BuyBuildStudioViewController(IntPtr handle) : base(handle)
		{
		}

		/// <summary>
		/// Once the base viewer has run, adds exactly one set of nodes to PreviewNode. With a
		/// selected LOD these are the LOD and extra models. Without one, a wall pattern adds its
		/// rendered preview, and a roof pattern adds the swatch mesh as it is. Any other model adds
		/// the swatch mesh textured with the swatch's default texture. Each fallback returns, so
		/// AddExtraModels is never reached without a LOD.
		/// </summary>
		protected override void RunModelViewer()
		{
			base.RunModelViewer();

			var lod = ViewModel.SelectedLodLevel;
			if (lod is null)
			{
				if (ViewModel is WallPatternStandalone wp)
				{
					wp.UpdatePreview();
					// The cast needs Preview.Render to be an SCNNode; any other object throws
					// InvalidCastException.
					var wpnode = (SCNNode)wp.Preview.Render;
					PreviewNode.Add(wpnode);
					return;
				}
				if (ViewModel is RoofPatternStandalone)
				{
					PreviewNode.Add(SKUtil.NodeFromIMesh((IMesh)SelectedSwatch));
					return;
				}
                // The mesh node is wrapped in a plain parent node, and the one material carries
                // the default texture bitmap as its diffuse contents.
                var n = new SCNNode();
                var mat = SCNMaterial.Create();
                mat.Diffuse.Contents = SelectedSwatch.DefaultTexture.Image.Bitmap.ToNSImage();
                n.Add(SKUtil.NodeFromIMesh((IMesh)SelectedSwatch, new SCNMaterial[] { mat}));
                PreviewNode.Add(n);
                return;
			}
			AddExtraModels(lod);
		}

		/// <summary>
		/// Gathers the LOD's models and then the view model's extra models under a single parent,
		/// so the preview gains one node.
		/// </summary>
		private void AddExtraModels(BuyBuildLodItem lod)
		{
			var parent = new SCNNode();
			RenderLodModels(lod, parent);

			// A failure while adding the view model's extra models is only logged, so the LOD
			// models already attached are still shown.
			try { RenderExtraModels(parent); }
			catch (Exception ex) { BRADATOLog.Instance.Log(ex); }

			PreviewNode.Add(parent);
		}

		void RenderExtraModels(SCNNode n)
		{
			// Entries that are not SCNNode instances are skipped by OfType.
			foreach (var node in ViewModel.ExtraModels.OfType<SCNNode>())
				n.Add(node);
		}

		private static void RenderLodModels(BuyBuildLodItem lod, SCNNode n)
		{
			foreach (var m in lod.ExtraModels.OfType<SCNNode>())
				n.Add(m);
		}

		/// <summary>
		/// A change to ExtraModels rebuilds the preview through RunModelViewer. A change to
		/// SelectedRig is passed on to the rig editor only when one exists.
		/// </summary>
		protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			base.ViewModel_PropertyChanged(sender, e);
			switch (e.PropertyName)
			{
				case nameof(ViewModel.ExtraModels):
					RunModelViewer();
					break;
				case nameof(ViewModel.SelectedRig):
					if (RigEditorViewController is not null)
						RigEditorViewController.ViewModel = ViewModel.SelectedRig;
					break;
			}
		}

        /// <summary>
        /// Maps each tab's identifier to its localized header; tabs with any other identifier keep
        /// their current label.
        /// </summary>
        protected override void UpdateLabels()
        {
            if (tab_view is not null)
                foreach (var a in tab_view.Items)
                {
                    switch (a.Identifier.ToString())
                    {
                        case "Tags":
                            a.Label = SolneNia.Resources.Strings.editor_tags_header;
                            break;
                        case "Textures":
                            a.Label = SolneNia.Resources.Strings.editor_texture_header;
                            break;
                        case "Mesh":
                            a.Label = SolneNia.Resources.Strings.editor_mesh_header;
                            break;
                        case "RigSlot":
                            a.Label = SolneNia.Resources.Strings.editor_rig_slots;
                            break;
                    }
                }
        }

        /// <summary>
        /// Passes the view model to the swatch editor and, when present, to the mesh editor. The
        /// selected rig goes to the rig editor. If that assignment throws, the error is shown, the
        /// slot tab and the rig editor child are removed, and the cache is cleared. SelectedSwatch
        /// is set last, after every editor has been updated.
        /// </summary>
        protected override void SetSwatch()
		{
			base.SetSwatch();
			SwatchEditorViewController.ViewModel = ViewModel;
			if (MeshEditorViewController is not null)
				MeshEditorViewController.ViewModel = ViewModel;

			if (RigEditorViewController is not null)
			{
				try
				{
					RigEditorViewController.ViewModel = ViewModel.SelectedRig;
				}
				catch (Exception ex)
				{
					BRADATO.ErrorMessageViewController.Show(View.Window, ex, true);
					tab_view.Remove(slots_tab);
					// RemoveChildViewController takes an index, so the editor's position is found
					// in a copy of ChildViewControllers.
					RemoveChildViewController(ChildViewControllers.ToList().IndexOf(RigEditorViewController));
					_rigEditorViewController = null;
				}
			}
			SelectedSwatch = ViewModel.SelectedBuyBuildSwatch;
		}

		/// <summary>
		/// A controller that is found is cached; while none is found, each read searches the
		/// children again.
		/// </summary>
		public ObjectMeshEditorViewController MeshEditorViewController
		{
			get
			{
				if (meshEditorViewController is null)
					meshEditorViewController = ChildViewControllers.OfType<ObjectMeshEditorViewController>().FirstOrDefault();
				return meshEditorViewController;
			}
		}

		public RigEditorViewController RigEditorViewController
		{
			get
			{
				if (_rigEditorViewController is null)
					_rigEditorViewController = ChildViewControllers.OfType<RigEditorViewController>().FirstOrDefault();
				return _rigEditorViewController;
			}
		}

		/// <summary>
		/// Finds the "RigSlot" item. When a view model is already set, it removes that tab if there
		/// are no rigs and adds it back if there are. Add appends, so a restored tab goes to the
		/// end. Setting the delegate is what routes selection to DidSelect.
		/// </summary>
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			if (tab_view is not null)
			{
				foreach (var a in tab_view.Items)
				{
					if (a.Identifier.ToString() == "RigSlot")
						rigtab = a;
				}
				if (ViewModel is not null)
				{
					if (!ViewModel.Rigs.Any())
					{
						if (tab_view.Items.Contains(rigtab))
							tab_view.Remove(rigtab);
					}
					else
					{
						if (!tab_view.Items.Contains(rigtab))
							tab_view.Add(rigtab);
					}
				}
				if (tab_view is not null)
					tab_view.Delegate = this;
            }

        }

		/// <summary>
		/// Hit testing is on only while the slots tab is selected, and off whenever tab_view is
		/// absent.
		/// </summary>
		public override bool ShouldHitTest() => tab_view is not null ? tab_view.Selected == slots_tab : false;

		[Export("tabView:didSelectTabViewItem:")]
		public void DidSelect(NSTabView tabView, NSTabViewItem item)
		{
			// Choosing any tab other than the slots tab turns rig editing off.
			ViewModel.IsEditingRigs = item == slots_tab;
		}
	}

	[Register("BuyBuildCatalogEditorViewController")]
	public partial class BuyBuildCatalogEditorViewController : NSViewController, ISwatchViewController
	{
		public BuyBuildCatalogEditorViewController(IntPtr handle) : base(handle)
		{
		}

		ViewModels.Generic.Sims4SwatchContent swatch;

		public ViewModels.Generic.Sims4SwatchContent Swatch
		{
			get => swatch;
			// Every child controller that EnumerateChildViewControllers returns and that
			// implements ISwatchViewController receives the same swatch.
			set
			{
				swatch = value;
				foreach (var vc in MonoMacExtensions.EnumerateChildViewControllers(this).OfType<ISwatchViewController>())
					vc.Swatch = value;
			}
		}
	}

    [Register("EnumItemElementCell")]
    public partial class EnumItemElementCell : BasicTunableEditorCellBase<SolneNia.TuningEditor.Models.Document.Elements.EnumItemElementModel>
	{
		public EnumItemElementCell(IntPtr handle) : base(handle)
		{
		}

		/// <summary>
		/// Exposes the designer's label outlet to the base cell.
		/// </summary>
		public override NSTextField Label => label;
	}

    [Register("WallCornerTextureEditor")]
    public partial class WallCornerTextureEditor : NSViewController, ISwatchViewController, INSTableViewDataSource, INSTableViewDelegate
    {
        public WallCornerTextureEditor(IntPtr handle) : base(handle)
        {
        }

        /// <summary>
        /// UpdateLabels sets button titles, so the change is queued onto the main thread.
        /// </summary>
        void Localization_LanguageChanged(object sender, EventArgs e)
        {
            BeginInvokeOnMainThread(UpdateLabels);
        }

        public void UpdateLabels()
        {
            import_button.Title = SolneNia.Resources.Strings.editor_import;
            export_button.Title = SolneNia.Resources.Strings.editor_export;
            export_all_button.Title = SolneNia.Resources.Strings.editor_export_all;
        }

        private void OnExportButtonClicked(object sender, EventArgs e) => WallSwatch.ExportTextureCommand.Execute(this);

        private void OnImportButtonClicked(object sender, EventArgs e) => Swatch.ImportTextureCommand.Execute(this);

        /// <summary>
        /// The swatch's parent must be a WallPatternStandalone; any other parent makes the cast
        /// throw.
        /// </summary>
        private void ExportAllButton_Activated(object sender, EventArgs e)
        {
            ((WallPatternStandalone)Swatch.Parent).Batch.BatchExportCommand.Execute(this);
        }

        /// <summary>
        /// Returns zero rows when there is no swatch or it has no corner textures.
        /// </summary>
        [Export("numberOfRowsInTableView:")]
        public nint GetRowCount(NSTableView tableView) => WallSwatch?.CornerTextures?.Count ?? 0;

        [Export("tableView:viewForTableColumn:row:")]
        public NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
        {
            // Each row gets a new label holding the name of the corner texture at the same index.
            return NSTextField.CreateLabel(WallSwatch.CornerTextures.ElementAt((int)row).Name);
        }

        [Export("tableViewSelectionDidChange:")]
        public void SelectionDidChange(NSNotification notification)
        {
            var a = notification.Object as NSTableView;
            // With nothing selected, SelectedRow is -1 and ElementAtOrDefault returns null, which
            // clears SelectedCornerTexture.
            WallSwatch.SelectedCornerTexture = WallSwatch.CornerTextures.ElementAtOrDefault((int)a.SelectedRow);
        }

        private void OnMakeBlankButtonClicked(object sender, EventArgs e) => Swatch.BlankTextureCommand.Execute(this);

        /// <summary>
        /// Swatch and WallSwatch both read this one field.
        /// </summary>
        WallSwatchContent swatch;

        public WallSwatchContent WallSwatch => swatch;

        /// <summary>
        /// A new swatch must be a WallSwatchContent, or the cast throws. The handler is moved off
        /// the old swatch first, so its events stop reaching this editor. The list reload and the
        /// preview are queued onto the main thread. Assigning the same swatch again only refreshes
        /// the preview.
        /// </summary>
        public ViewModels.Generic.Sims4SwatchContent Swatch
        {
            get => swatch;
            set
            {
                if (swatch != value)
                {
                    if (swatch != null)
                        swatch.PropertyChanged -= Swatch_OnPropertyChanged;

                    swatch = (WallSwatchContent)value;

                    if (swatch != null)
                    {
                        swatch.PropertyChanged += Swatch_OnPropertyChanged;

                        BeginInvokeOnMainThread(() =>
                        {
                            // Update texture list
                            if (texture_list != null)
                                texture_list.ReloadData();

                            UpdatePreview();
                        });
                    }
                }
                else if (swatch != null)
                    UpdatePreview();
            }
        }

        /// <summary>
        /// Reads return null when there is no swatch, and writes are then ignored.
        /// </summary>
        public ViewModels.Generic.Sims4SwatchTextureBase SelectedTexture
        {
            get => swatch?.SelectedTexture;
            set { if (swatch != null) swatch.SelectedTexture = value; }
        }

        /// <summary>
        /// Shows the selected corner texture's bitmap; the null checks clear the image when there
        /// is no selection or no bitmap.
        /// </summary>
        void UpdatePreview() => texture_preview.Image = swatch.SelectedCornerTexture?.Image?.Bitmap?.ToNSImage();

        void Swatch_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only the "SelectedTexture" notification refreshes the preview; every other property
            // name is ignored.
            if (e.PropertyName == "SelectedTexture")
            {
                BeginInvokeOnMainThread(UpdatePreview);
            }
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // The weak delegate and data source make the table call the Export-bound methods
            // above.
            texture_list.WeakDelegate = this;
            texture_list.WeakDataSource = this;
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            // These handlers are attached here and detached in ViewWillDisappear, one pair for
            // each appearance.
            export_button.Activated += OnExportButtonClicked;
            import_button.Activated += OnImportButtonClicked;

            export_all_button.Activated += ExportAllButton_Activated;

            Localization.LanguageChanged += Localization_LanguageChanged;
            UpdateLabels();
        }

        public override void ViewWillDisappear()
        {
            base.ViewWillDisappear();

            export_button.Activated -= OnExportButtonClicked;
            import_button.Activated -= OnImportButtonClicked;

            export_all_button.Activated -= ExportAllButton_Activated;

            Localization.LanguageChanged -= Localization_LanguageChanged;
        }
    }

    [StudioCheatCode("object-preview", MenuDeprecatedMessage = new[] { "Tools_BrowseGameContent", "main_create_object" })]
    public class ObjectPreviewCheatCode : StudioPackageCommand
    {
        // Performs the "ObjectGameContentSegue" segue on the home window's content view
        // controller.
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            var h = AppModel.Instance.HomeWindow as BRADATOHomeWindow;
            // Both commands open the game-content browsers from the home window; if that window is
            // not an BRADATOHomeWindow, h is null and this throws.
            h.ContentViewController.PerformSegue("ObjectGameContentSegue", h.ContentViewController);
        }
    }

    [StudioCheatCode("cas-preview", MenuDeprecatedMessage = new[] { "Tools_BrowseGameContent", "main_create_cas" })]
    public class CASPreviewCheatCode : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            // Same path as object-preview, but it performs the CAS browser segue, and h is null in
            // the same case.
            var h = AppModel.Instance.HomeWindow as BRADATOHomeWindow;
            h.ContentViewController.PerformSegue("CASGameContentSegue", h.ContentViewController);
        }
    }

	[Register("AssetPickerFilterViewController")]
	public partial class AssetPickerFilterViewController : NSViewController, INSCollectionViewDataSource, INSCollectionViewDelegateFlowLayout
	{
		public AssetPickerFilterViewController(IntPtr handle) : base(handle)
		{
		}

		/// <summary>
		/// Cached identifier list; null means ItemList rebuilds it on its next read.
		/// </summary>
		List<string> item_list;
		/// <summary>
		/// Builds the storyboard identifiers in display order: picker-specific items first, then
		/// pack and content, then the optional debug and mesh-group items, and search last. For a
		/// CAS picker the order is Species, Age, Gender, PartType, Pack and Content. Debug follows
		/// only if the model is also a GenericBuyBuildPickerViewModel, then MeshGroupCount and
		/// Search come, giving 8 or 9 items.
		/// </summary>
		public List<string> ItemList
		{
			get
			{
				if (item_list is null)
				{
					item_list = new List<string>();

					// With no view model, an empty list is cached and returned, so the view shows
					// no filters.
					if (ViewModel is null)
						return item_list;

					if (ViewModel is ObjectBuyBuildPickerViewModel objmodel)
					{
						item_list.Add("ObjectAssetPickerCategoryCollectionViewItem");
						// The subcategory filter appears only when subcategories exist, which is
						// why a SubBuyCategories change triggers RefreshColumns.
						if (objmodel.SubBuyCategories.Any())
							item_list.Add("ObjectAssetPickerSubCategoryCollectionViewItem");
					}
					else if (ViewModel is CASPickerViewModel)
					{
						item_list.Add("CASAssetPickerSpeciesCollectionViewItem");
						item_list.Add("CASAssetPickerAgeCollectionViewItem");
						item_list.Add("CASAssetPickerGenderCollectionViewItem");
						item_list.Add("CASAssetPickerPartTypeCollectionViewItem");
					}
					else if (ViewModel is BuildAssetPickerViewModel)
					{
						item_list.Add("BuildAssetPickerTypeCollectionViewItem");
					}

					item_list.Add("AssetPickerPackCollectionViewItem");
					item_list.Add("AssetPickerContentCollectionViewItem");

					if (ViewModel is GenericBuyBuildPickerViewModel)
						item_list.Add("AssetPickerDebugCollectionViewItem");

					if (ViewModel is CASPickerViewModel || ViewModel is ObjectBuyBuildPickerViewModel)
						item_list.Add("AssetPickerMeshGroupCountCollectionViewItem");

					item_list.Add("AssetPickerSearchCollectionViewItem");
				}
				return item_list;
			}
		}

		SolneNia.Shared.ViewModels.Core.IAssetPickerViewModel viewModel;

		public SolneNia.Shared.ViewModels.Core.IAssetPickerViewModel ViewModel
		{
			get => viewModel;
			// Moves the PropertyChanged subscription to the new model and rebuilds the columns.
			// Setting null unsubscribes but leaves the previous list cached.
			set
			{
				if (viewModel is not null)
					viewModel.PropertyChanged -= ViewModel_PropertyChanged;
				viewModel = value;
				if (viewModel is not null)
				{
					viewModel.PropertyChanged += ViewModel_PropertyChanged;
					RefreshColumns();
				}
			}
		}

		private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// SubBuyCategories is the only property watched here that can change the set of
			// columns.
			if (e.PropertyName == nameof(ObjectBuyBuildPickerViewModel.SubBuyCategories))
				RefreshColumns();
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			filter_collection_view.DataSource = this;
			filter_collection_view.WeakDelegate = this;
		}

		/// <summary>
		/// ViewModel must be set before the view appears, since the subscription dereferences it.
		/// </summary>
		public override void ViewWillAppear()
		{
			base.ViewWillAppear();

			Localization.LanguageChanged += Localization_LanguageChanged;
			ViewModel.PropertyChanged += ViewModel_PropertyChanged;

			UpdateLabels();
		}

		/// <summary>
		/// Reloading makes the collection view call GetItem again, so every item is recreated with
		/// the current language's strings.
		/// </summary>
		public void UpdateLabels()
		{
			filter_collection_view.ReloadData();
		}

		public override void ViewDidDisappear()
		{
			base.ViewDidDisappear();
			Localization.LanguageChanged -= Localization_LanguageChanged;
			ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
		}

		private void Localization_LanguageChanged(object sender, EventArgs e) => BeginInvokeOnMainThread(UpdateLabels);

		/// <summary>
		/// The same count is returned whatever the section.
		/// </summary>
		public nint GetNumberofItems(NSCollectionView collectionView, nint section)
		{
			return ItemList.Count;
		}
		public NSCollectionViewItem GetItem(NSCollectionView collectionView, NSIndexPath indexPath)
		{
            // ElementAtOrDefault returns null when the index is past ItemList, and the cast yields
            // null for a controller that is not an AssetPickerCollectionViewItemBase; in either
            // case item.View throws, so every identifier in ItemList must name such a
            // controller in the Main storyboard. The view (its outlets) loads before the picker
            // fills it.
            var item = BRADATOStoryboard.Main.InstantiateControllerWithIdentifier(ItemList.ElementAtOrDefault((int)indexPath.Item)) as AssetPickerCollectionViewItemBase;

			item.View.LayoutSubtreeIfNeeded();
			if (item is not null)
				item.Picker = ViewModel;

			return item;
		}

		/// <summary>
		/// The size is read from a separate instance of the same storyboard controller, so each
		/// item takes the frame size set in the storyboard.
		/// </summary>
		[Export("collectionView:layout:sizeForItemAtIndexPath:")]
		public CGSize SizeForItem(NSCollectionView collectionView, NSCollectionViewLayout collectionViewLayout, NSIndexPath indexPath)
		{
            var controller = BRADATOStoryboard.Main.InstantiateControllerWithIdentifier(ItemList.ElementAtOrDefault((int)indexPath.Item)) as AssetPickerCollectionViewItemBase;
			return controller.View.Frame.Size;
		}

		/// <summary>
		/// Clearing the cache before reloading makes ItemList rebuild from the current view model.
		/// </summary>
		public void RefreshColumns()
		{
			item_list = null;
			filter_collection_view.ReloadData();
		}

		/// <summary>
		/// Zero line spacing and zero inter-item spacing place the filter items edge to edge.
		/// </summary>
		[Export("collectionView:layout:minimumLineSpacingForSectionAtIndex:")]
		public nfloat MinimumLineSpacing(NSCollectionView collectionView, NSCollectionViewLayout collectionViewLayout, nint section)
		{
			return 0;
		}
		[Export("collectionView:layout:minimumInteritemSpacingForSectionAtIndex:")]
		public nfloat MinimumInteritemSpacingForSection(NSCollectionView collectionView, NSCollectionViewLayout collectionViewLayout, nint section)
		{
			return 0;
		}
	}
}
