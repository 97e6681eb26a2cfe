/*
 * Exercises the Mac tool windows by starting the program and reaching each window through the same
 * menu items, buttons and document windows a user would use. Choose fires a menu item by its
 * identifier, Shown takes the last open window of a controller type, and Warehouse saves a package
 * and opens it with its Warehouse tab selected. Tests that read the game's documents folder go
 * through StartInFolder, which points the shared settings at the temporary folder. The constructor
 * records the previous path, and Dispose restores and saves it before deleting the folder.
 * Asynchronous results are checked only after MainThread.RunPending has drained the queued
 * main-thread work.
 */
using AppKit;
using BRADATO;
using Foundation;
using SolneNia.Data.IO.Core;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.ViewModels.MyCC;
using Xunit;
using static SolneNia.Tests.MacProgram;

namespace SolneNia.Tests;

// The Mac front end's Warehouse and tool windows, reached as the program reaches them (menu items,
// segues, the document window), on the Apple stand-in.
public class MacToolsTests : IDisposable
{
	readonly string folder = Directory.CreateTempSubdirectory("solnenia-mac-tools-").FullName;

	/// <summary>
	/// Read when the test class is constructed, before any test changes the setting, so Dispose can
	/// put it back.
	/// </summary>
	readonly string documents = AppModel.Instance.Settings.SimsDocumentsPath;

	public void Dispose()
	{
		// Restored and saved because StartInFolder changes a setting that is persisted, and later
		// tests or runs would otherwise keep the deleted temporary folder as the documents path.
		AppModel.Instance.Settings.SimsDocumentsPath = documents;
		AppModel.Instance.Settings.Save();
		Directory.Delete(folder, true);
	}

	/// <summary>
	/// Last rather than Single, so a window type opened more than once still resolves; the match
	/// taken is the last one in the application's window list.
	/// </summary>
	static T Shown<T>() where T : NSViewController => (T)NSApplication.SharedApplication.Windows.Last(x => x.ContentViewController is T).ContentViewController;

	/// <summary>
	/// Searches the whole menu tree for the one item with this identifier, and throws if the
	/// identifier is missing or repeated. The item's action is then performed through its parent
	/// menu, as a click on it would.
	/// </summary>
	static void Choose(string identifier)
	{
		var item = NSApplication.SharedApplication.Menu.EnumerateSubMenus().Single(x => x.Identifier == identifier);
		item.Menu.PerformActionForItem(item.Menu.IndexOf(item));
	}

	// The program started with the test's folder as the game's documents.
	void StartInFolder()
	{
		// The setting is changed before Start, so the program starts with the temporary folder as
		// the game's documents.
		AppModel.Instance.Settings.SimsDocumentsPath = folder;
		Start();
	}

	/// <summary>
	/// Opens MyCC from the home window's button. The Mods folder must exist under the temporary
	/// folder beforehand; the no-Mods test shows that otherwise no MyCC window opens and a settings
	/// sheet appears instead.
	/// </summary>
	MyCCViewController MyCC()
	{
		StartInFolder();
		Outlet<NSButton>(Shown<HomeScreenViewController>(), "button_mycc").PerformClick(null);
		return Shown<MyCCViewController>();
	}

	[Fact]
	public void TheHashGeneratorWindowHashesTheTypedText()
	{
		Start();
		Choose("menu_hash_generator");

		var hasher = Shown<HashGeneratorViewController>();
		// Typing through the field editor must reach the view model's Text, which then fills both
		// hash fields.
		Type(Outlet<NSTextField>(hasher, "textbox_hash_text"), "Buff");

		Assert.Equal("Buff", hasher.ViewModel.Text);
		// The hashes are shown as upper-case hex digits with no prefix.
		Assert.Equal("6017E896", Outlet<NSTextField>(hasher, "textbox_fnv32").StringValue);
		Assert.Equal("27351C7EF77A28F6", Outlet<NSTextField>(hasher, "textbox_fnv64").StringValue);
	}

	// The merge button is off until two packages are listed.
	[Fact]
	public void TheMergeButtonTurnsOnOnceTwoPackagesAreListed()
	{
		Start();
		Choose("menu_merge_packages");
		var tool = Shown<PackageMergeViewController>();
		var merge = Outlet<NSButton>(tool, "merge_button");
		Assert.False(merge.Enabled);

		// The button is enabled through work queued for the main thread, so the queue is drained
		// before the check.
		tool.ViewModel.AddPackages(new[] { "a.package", "b.package" });
		MainThread.RunPending();
		Assert.True(merge.Enabled);
	}

	/// <summary>The Warehouse of a package's document window, its tab selected, as a package opens.</summary>
	WarehouseViewController Warehouse(params IPackedResource[] resources)
	{
		// The resources are written to project.package in the temporary folder before the program
		// starts.
		var path = ToolsTests.SavePackage(Path.Combine(folder, "project.package"), resources);
		Start();
		var document = (Document)NSDocumentController.SharedDocumentController.OpenDocument(NSUrl.FromFilename(path), true, out _);
		// Finds the window whose controller holds this document; the ?. skips windows that have no
		// window controller.
		var window = NSApplication.SharedApplication.Windows.Single(x => x.WindowController?.Document == document);
		var warehouse = window.ContentViewController.FindChildViewController<WarehouseViewController>();
		var tabs = window.ContentView.EnumerateSubviews().OfType<NSTabView>().Single();
		tabs.Select(tabs.Items.Single(x => x.ViewController == warehouse));
		return warehouse;
	}

	[Fact]
	public void TheWarehouseTableHasARowPerResourceAndItsDeleteRemovesTheSelectedOne()
	{
		// Three resources with instances 1, 2 and 3, each holding a single byte equal to its
		// instance.
		var warehouse = Warehouse(Enumerable.Range(1, 3).Select(i => new BasicResource(new ResourceKey(0x1234ABCD, 0, (ulong)i)) { Data = new byte[] { (byte)i } }).ToArray());
		var window = warehouse.View.Window;

		// The table is an outlet of the ResourceTable child controller, not of the Warehouse
		// controller itself.
		var table = Outlet<NSTableView>(warehouse.ResourceTable, "ResourceTable");
		Assert.Equal(3, table.RowCount);
		// Finds the column with identifier "I". Both sides of the comparison are sorted, so the
		// table's row order does not matter.
		var instance = Array.FindIndex(table.TableColumns(), x => x.Identifier == "I");
		Assert.Equal(warehouse.ViewModel.Resources.Select(x => x.Instance).Order(), Enumerable.Range(0, 3).Select(row => ((NSTableCellView)table.GetView(instance, row, false)).TextField.StringValue).Order());
		// Selecting the middle row must set the view model's SelectedResource.
		table.SelectRow(1, false);
		var selected = warehouse.ViewModel.SelectedResource;
		Assert.NotNull(selected);
		Outlet<NSButton>(warehouse, "DeleteButton").PerformClick(null);
		// The delete button must attach a DeleteResourceModal whose list holds exactly the
		// selected resource.
		var delete = Assert.IsType<DeleteResourceModal>(window.AttachedSheet.ContentViewController);
		Assert.Equal(new[] { selected }, delete.Resources);
		Outlet<NSButton>(delete, "OkButton").PerformClick(null);
		// The removal completes through queued main-thread work, which must run before the row
		// count is read.
		MainThread.RunPending();

		Assert.Equal(2, table.RowCount);
		Assert.DoesNotContain(selected, warehouse.ViewModel.Resources);
		// Confirming removes the row and the resource and also closes the sheet.
		Assert.Null(window.AttachedSheet);
	}

	[Fact]
	public void AnEditInTheWarehouseTextEditorsPageChangesTheResourcesText()
	{
		var warehouse = Warehouse(new WorldLotObjectsResource(new ResourceKey(WorldLotObjectsResource.Type, 0, 1)) { Text = "hello" });
		// Selecting row 0 loads the resource into the editor, and draining the queue lets the
		// editor page load.
		Outlet<NSTableView>(warehouse.ResourceTable, "ResourceTable").SelectRow(0, false);
		MainThread.RunPending();

		// The page (Warehouse/editor.html) sends an edit as a navigation to bradato://<text>, which the editor stops.
		var web = warehouse.ResourceEditorView.TextPreviewEditor.View.EnumerateSubviews().OfType<WebKit.WebView>().Single();
		// The editor page is loaded from a local file that must exist on disk.
		Assert.True(File.Exists(web.MainFrame.Request.Url.Path));
		// The policy delegate is called directly, as WebKit would call it for a navigation. Only
		// the web view and the request are given; the other arguments are null. The request's
		// "%20" must come out as a space in the stored text.
		Selectors.Invoke(web.WeakPolicyDelegate, "webView:decidePolicyForNavigationAction:request:frame:decisionListener:", null,
			web, null, NSUrlRequest.FromUrl(NSUrl.FromString("bradato://bye%20now")), null, null);

		Assert.Equal("bye now", ((WorldLotObjectsResource)warehouse.ViewModel.SelectedResource.Data).Text);
	}

	[Fact]
	public void TheCruiserListsTheResourceTypesAndATickedTypeIsChosen()
	{
		Start();
		Choose("menu_game_file_cruiser");

		var cruiser = Shown<GameFileCruiserViewController>();
		var types = Outlet<NSCollectionView>(cruiser, "type_collection_view");
		var first = (ResourceTypeCollectionViewItem)types.GetItem(NSIndexPath.FromItemSection(0, 0));
		var checkbox = Outlet<NSButton>(first, "checkbox");
		Assert.Equal(cruiser.ViewModel.Types[0].Name, checkbox.Title);
		checkbox.State = NSCellStateValue.On;
		checkbox.PerformClick(null);

		Assert.True(cruiser.ViewModel.Types[0].Selected);
	}

	// Scrolling gives a thumbnail item another resource after the image of the one before has loaded
	// and while that image waits for the main thread: it must not be shown for the new resource.
	[Fact]
	public void AThumbnailItemGivenAnotherResourceShowsNoImageOfTheOneBefore()
	{
		using var bitmap = new System.Drawing.Bitmap(4, 4);
		// A 4×4 PNG converted to DDS makes this resource an image preview, unlike the basic
		// resource beside it.
		var image = new Data.IO.Images.DSTImageResource(new ResourceKey(Data.IO.Images.DSTImageResource.Type, 0, 1)) { DDS = TC.ConvertData(".png", ".dds", ImageTests.Png(bitmap), true) };
		var warehouse = Warehouse(image, new BasicResource(new ResourceKey(0x1234ABCD, 0, 2)) { Data = new byte[] { 1 } });
		Choose("menu_game_file_cruiser");
		var thumbnails = Outlet<NSCollectionView>(Shown<GameFileCruiserViewController>().ThumbnailView, "ThumbnailCollectionView");
		// MakeItem creates the collection item by its identifier for index 0 in section 0.
		var item = (WarehouseThumbnailCollectionViewItem)thumbnails.MakeItem("WarehouseThumbnailCollectionViewItem", NSIndexPath.FromItemSection(0, 0));

		// The item's load runs on the scheduler of the task that sets the resource, which runs one task
		// at a time in order: the image's load ends before the item is given the other resource.
		var scheduler = new ConcurrentExclusiveSchedulerPair().ExclusiveScheduler;
		// Wait blocks until the image has been assigned and its load has finished on the exclusive
		// scheduler.
		Task.Factory.StartNew(() => item.ViewModel = warehouse.ViewModel.Resources.Single(x => x.IsImagePreview), CancellationToken.None, TaskCreationOptions.None, scheduler).Wait();
		var other = warehouse.ViewModel.Resources.Single(x => !x.IsImagePreview);
		Task.Factory.StartNew(() => item.ViewModel = other, CancellationToken.None, TaskCreationOptions.None, scheduler).Wait();
		// Runs the image's queued main-thread update, which comes after the item has already been
		// handed the other resource.
		MainThread.RunPending();

		Assert.Same(other, item.ViewModel);
		// The image view must stay empty, since the late image belongs to the resource the item no
		// longer shows.
		Assert.Null(Outlet<NSImageView>(item, "ImageView").Image);
	}

	// FSEvents flags a deleted file ItemRemoved and both halves of a rename ItemRenamed.
	[Fact]
	public void TheMacFileWatcherReportsTwoDeletedFilesAsDeletionsAndARenameAsARename()
	{
		// Three files are created; the fourth path is only the rename target.
		var paths = new[] { "a.package", "b.package", "c.package", "d.package" }.Select(x => Path.Combine(folder, x)).ToArray();
		foreach (var path in paths.Take(3))
			File.WriteAllBytes(path, new byte[] { 1 });
		var changes = new List<Util.FileWatcherChange>();
		using var watcher = new MacFileWatcher();
		// The callback appends changes in the order they arrive.
		watcher.Watch(folder, changes.Add);

		File.Delete(paths[0]);
		File.Delete(paths[1]);
		File.Move(paths[2], paths[3]);
		// Polls for up to ten seconds, draining the main-thread queue on each pass so queued
		// watcher callbacks can run. If time runs out, the assertion below fails with whatever has
		// arrived by then.
		SpinWait.SpinUntil(() => { MainThread.RunPending(); return changes.Count >= 3; }, TimeSpan.FromSeconds(10));

		// Deletions carry no old path. The rename is reported as one change, with the new path as
		// FullPath and the old path as OldFullPath.
		Assert.Equal(new[] { (WatcherChangeTypes.Deleted, paths[0], (string)null), (WatcherChangeTypes.Deleted, paths[1], null), (WatcherChangeTypes.Renamed, paths[3], paths[2]) },
			changes.Select(x => (x.ChangeType, x.FullPath, x.OldFullPath)));
	}

	[Fact]
	public void TheMyCCWindowListsThePackagesOfTheModsFolder()
	{
		foreach (var name in new[] { "a.package", "b.package" })
			ToolsTests.SavePackage(Path.Combine(folder, "Mods", name), new BasicResource(new ResourceKey(0x1234ABCD, 0, 1)) { Data = new byte[] { 1 } });
		var mycc = MyCC();

		var outline = Outlet<NSOutlineView>(mycc, "outliner");
		// Each row's Label shows the package's file name without its extension.
		var names = Enumerable.Range(0, (int)outline.RowCount).Select(row => Outlet<NSTextField>(outline.GetView(0, row, false), "Label").StringValue);
		// Sorted before comparing, so the outline's row order does not matter.
		Assert.Equal(new[] { "a", "b" }, names.Order());
	}

	[Fact]
	public void MyCCWithNoModsFolderOpensNoneAndWarnsAndShowsSettings()
	{
		StartInFolder();
		var home = (NSWindow)AppModel.Instance.HomeWindow;
		// Only the console output of the button click is captured, so the warning must be written
		// during the click itself.
		var output = Output(() => Outlet<NSButton>(home.ContentViewController, "button_mycc").PerformClick(null));

		Assert.DoesNotContain(NSApplication.SharedApplication.Windows, x => x.ContentViewController is MyCCViewController);
		Assert.Contains(Strings.error_unable_to_find_the_sims_4_documents, output);
		// The settings sheet is attached to the home window, from which MyCC was asked for.
		Assert.IsType<SettingsViewController>(home.AttachedSheet.ContentViewController);
	}

	[Fact]
	public void APackageSelectedInMyCCShowsItsStudioInTheRightPanel()
	{
		// The chair package's path is kept so the package can be written again later in the test.
		var chair = ToolsTests.SavePackage(Path.Combine(folder, "Mods", "chair.package"), MacStudioTests.Object(0x20, "objectChair_Blue"));
		ToolsTests.SavePackage(Path.Combine(folder, "Mods", "table.package"), MacStudioTests.Object(0x30, "objectTable"));
		var mycc = MyCC();
		var outline = Outlet<NSOutlineView>(mycc, "outliner");
		// Finds the row by its label, fails unless exactly one row has that label, selects it, and
		// drains the queue so the right panel updates.
		void Select(string name)
		{
			outline.SelectRow(Enumerable.Range(0, (int)outline.RowCount).Single(row => Outlet<NSTextField>(outline.GetView(0, row, false), "Label").StringValue == name), false);
			MainThread.RunPending();
		}
		Select("chair");

		var studio = Assert.IsType<ObjectStudioViewController>(mycc.CurrentPreviewViewController);
		Assert.Same(Outlet<NSView>(mycc, "panel_right"), studio.View.Superview);
		// The studio's view model must be the mod item of the selected package's single content
		// entry.
		Assert.Same(((ModPackageViewModel)mycc.ViewModel.SelectedItem).Content.Single().ModItemViewModel, studio.ViewModel);

		// A second object saved into the package while another one is selected is listed when the
		// package is selected again.
		Select("table");
		var red = MacStudioTests.Object(0x21, "objectChair_Red");
		((Data.IO.BuyBuild.ObjectCatalogResource)red[0]).PrototypeId = 0x21;
		ToolsTests.SavePackage(chair, red);
		Select("chair");
		// Selecting the chair package again must reread it and list both objects.
		Assert.Equal(2, ((ModPackageViewModel)mycc.ViewModel.SelectedItem).Content.Count);
	}

	[Fact]
	public void AfterTheOnlyPaletteIsDeletedItsFieldsEditNoPalette()
	{
		var palettes = AppGlobals.StudioPalettesPath;
		// The palettes path is pointed at an empty folder for this test and is restored in finally
		// even if an assertion fails.
		AppGlobals.StudioPalettesPath = Directory.CreateDirectory(Path.Combine(folder, "Palettes")).FullName;
		try
		{
			Start();
			((IWindow)AppModel.Instance.HomeWindow).ShowColorPalette();
			var tool = Shown<ColorPaletteViewController>();
			// Exactly one palette exists when the tool opens; it is kept here so it can still be
			// checked after it is deleted.
			var removed = Assert.Single(tool.ViewModel.Palettes);
			var name = removed.Name;
			Outlet<NSButton>(tool, "DeletePaletteButton").PerformClick(null);
			Assert.Empty(tool.ViewModel.Palettes);

			// After the deletion the editor's fields still accept input, both the description view
			// and the name field.
			var editor = tool.PaletteEditor;
			var description = Outlet<NSTextView>(editor, "PaletteDescriptionText");
			description.InsertText(new NSString("typed"));
			var field = Outlet<NSTextField>(editor, "PaletteNameText");
			Type(field, "Renamed");
			// Clicking the name field commits the typed name.
			field.PerformClick(null);

			// The deleted palette keeps its old name and description, so the edits were not
			// written into it.
			Assert.Equal(name, removed.Name);
			Assert.NotEqual("typed", removed.Description);
		}
		finally
		{
			AppGlobals.StudioPalettesPath = palettes;
		}
	}

	[Fact]
	public void TheTrayWindowShowsTheTrayFoldersHouseholdAndItsSims()
	{
		// WriteHousehold returns the tray folder it wrote the household into.
		var tray = TrayTests.WriteHousehold(folder);
		using (var thumbnail = new System.Drawing.Bitmap(4, 4))
			thumbnail.Save(Path.Combine(tray, "0x00000000!0x0000000000000abc.hhi"), System.Drawing.Imaging.ImageFormat.Png);
		StartInFolder();
		Choose("tools_tray");
		// The browser fills in through queued main-thread work.
		MainThread.RunPending();

		var browser = Shown<TrayBrowserViewController>();
		var items = Outlet<NSCollectionView>(browser, "TrayItemCollectionView");
		var shown = (TrayCollectionViewItem)items.GetItem(NSIndexPath.FromItemSection(0, 0));
		Assert.Equal("Pleasant", Outlet<NSTextField>(shown, "name_label").StringValue);
		// Clicking the household fills the sub-list with its sims, two rows.
		items.ClickItem(NSIndexPath.FromItemSection(0, 0));
		var sims = Outlet<NSTableView>(browser, "tray_item_sub_list");
		Assert.Equal(2, sims.RowCount);
	}
}
