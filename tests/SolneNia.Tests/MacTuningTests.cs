/*
 * Drives the Mac tuning editor, its picker sheets, the property grid and the game content browser
 * through the running program. The constructor writes a single Buff tuning description into a
 * temporary folder and points the description paths and the file database's connection string at
 * it. Dispose restores those statics from the values saved in fields, then deletes the folder. The
 * collection attribute puts this class in the same xUnit collection as TuningTests, so the two
 * never run in parallel while those statics are swapped. Open saves a package, starts the program,
 * opens the document and selects the requested controller's tab; OpenTuning clicks a list row and
 * returns the outline's cells.
 */
using AppKit;
using BRADATO;
using Foundation;
using SolneNia.Data.FileDb;
using SolneNia.Data.IO.BuyBuild.Lights;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Tuning;
using SolneNia.Shared;
using SolneNia.TuningEditor.Data;
using Xunit;
using static SolneNia.Tests.MacProgram;

namespace SolneNia.Tests;

// The Mac tuning editor, its pickers, the property grid and the game content browser, reached as the
// program reaches them (the document window's tabs, cells' buttons, menus), on the Apple stand-in.
[Collection(nameof(TuningTests))]
public class MacTuningTests : IDisposable
{
	/// <summary>
	/// The editor builds its element cells from this description: an int with default 1, a
	/// reference, a localized string, a resource key limited to one resource type, and a colour
	/// tuple whose fields are in a, r, g, b order.
	/// </summary>
	const string Description = """
		<TuningRoot>
		  <Instance class="Buff" instance_type="buff" module="buffs.buff">
		    <Tunable class="Tunable" type="int" name="weight" default="1" />
		    <Tunable class="TunableReference" type="buff" name="next" />
		    <Tunable class="TunableLocalizedString" type="int" name="text" />
		    <Tunable class="Tunable" type="ResourceKey" name="icon" resource_types="0x2f7d0004" />
		    <TunableTuple class="TunableColorRGBA" name="colour">
		      <Tunable class="Tunable" type="int" name="a" default="255" />
		      <Tunable class="Tunable" type="int" name="r" default="255" />
		      <Tunable class="Tunable" type="int" name="g" default="255" />
		      <Tunable class="Tunable" type="int" name="b" default="255" />
		    </TunableTuple>
		  </Instance>
		</TuningRoot>
		""";

	/// <summary>
	/// The fields below record the static settings before the constructor changes them, so Dispose
	/// can restore them.
	/// </summary>
	readonly string folder = Directory.CreateTempSubdirectory("solnenia-mac-tuning-").FullName;
	readonly string connectionString = Sims4FileTable.ConnectionString;
	readonly string descriptions = AppGlobals.StudioTuningDescriptions;
	readonly string source = TuningEditorData.TDescSource.SourcePath;

	public MacTuningTests()
	{
		// SourcePath points at the "1.0" subfolder, while StudioTuningDescriptions points at its
		// parent.
		Directory.CreateDirectory(Path.Combine(folder, "1.0"));
		File.WriteAllText(Path.Combine(folder, "1.0", "Buff.tdesc"), Description);
		AppGlobals.StudioTuningDescriptions = folder;
		TuningEditorData.TDescSource.SourcePath = Path.Combine(folder, "1.0");
		// The file table's SQLite database is placed in the temporary folder and is deleted with
		// it.
		Sims4FileTable.ConnectionString = Path.Combine(folder, "files.sqlite");
	}

	public void Dispose()
	{
		Sims4FileTable.ConnectionString = connectionString;
		AppGlobals.StudioTuningDescriptions = descriptions;
		TuningEditorData.TDescSource.SourcePath = source;
		Directory.Delete(folder, true);
	}

	/// <summary>The program started and a package of the resources open in its document window, the tab of
	/// <typeparamref name="T"/> selected.</summary>
	T Open<T>(params IPackedResource[] resources) where T : NSViewController
	{
		var path = ToolsTests.SavePackage(Path.Combine(folder, "project.package"), resources);
		Start();
		// The editor's reference scan reads the mods under the game's documents folder.
		Settings.Default.SimsDocumentsPath = folder;
		// The opened document is expected to have exactly one window controller.
		var window = ((Document)NSDocumentController.SharedDocumentController.OpenDocument(NSUrl.FromFilename(path), true, out _)).WindowControllers.Single().Window;
		var controller = window.ContentViewController.FindChildViewController<T>();
		var tabs = window.ContentView.EnumerateSubviews().OfType<NSTabView>().Single();
		tabs.Select(tabs.Items.Single(x => x.ViewController == controller));
		MainThread.RunPending();
		return controller;
	}

	/// <summary>
	/// The tuning XML sets weight to 3, which differs from the description's default of 1, so the
	/// cell can be seen to show the tuning's own value.
	/// </summary>
	static BuffTuningResource Buff(string name, ulong instance) =>
		new(new ResourceKey(BuffTuningResource.Type, 0, instance)) { XmlText = $"<I c=\"Buff\" i=\"buff\" m=\"buffs.buff\" n=\"{name}\" s=\"{instance}\"><T n=\"weight\">3</T></I>" };

	static void Click(NSButton button)
	{
		button.PerformClick(null);
		// Drains the queue after every click so the work the click queued has run before the test
		// goes on.
		MainThread.RunPending();
	}

	static NSTableView TuningList(TuningEditorViewController editor) => Outlet<NSTableView>(editor, "tuning_grouped_item_list");

	/// <summary>The element cells of the tuning the editor's list shows in the row, as a click opens it.</summary>
	static List<NSView> OpenTuning(TuningEditorViewController editor, int row)
	{
		// Clicks the list row, drains the queue, and takes the editor's only outline view.
		TuningList(editor).ClickRow(row);
		MainThread.RunPending();
		var outline = editor.EditorViewController.View.EnumerateSubviews().OfType<NSOutlineView>().Single();
		// Column 0 of each row holds the cell for that row's element.
		return Enumerable.Range(0, (int)outline.RowCount).Select(r => outline.GetView(0, r, false)).ToList();
	}

	/// <summary>
	/// Cast through object because T carries no constraint that would allow a direct cast from the
	/// controller type.
	/// </summary>
	static T Sheet<T>(NSView view) => (T)(object)view.Window.AttachedSheet.ContentViewController;

	[Fact]
	public void TheTuningEditorsOutlineListsATuningsElementsAndAnEditThroughACellReachesTheTuning()
	{
		var editor = Open<TuningEditorViewController>(Buff("buff_Test", 4660));
		var list = TuningList(editor);
		// Row 0 is the group named after the instance type; row 1 is the tuning, which is why the
		// next call opens row 1.
		Assert.Equal(new[] { "buff", "buff_Test" }, Enumerable.Range(0, (int)list.RowCount).Select(r => list.GetView(0, r, false).EnumerateSubviews().OfType<NSTextField>().First().StringValue));

		var cells = OpenTuning(editor, 1);
		// The tuning's root comes first, followed by each tunable in the order the description
		// declares them.
		Assert.Equal(new[] { "buff_Test", "weight", "next", "text", "icon", "colour" }, cells.Cast<ITuningEditorCellBase>().Select(x => x.ViewModel.Name));
		var weight = cells.OfType<TunableElementCell>().Single();
		Assert.Equal("3", weight.Value.StringValue);
		// The new value is committed by the click and reaches the tuning's XML after the queue
		// drains.
		weight.Value.StringValue = "7";
		weight.Value.PerformClick(null);
		MainThread.RunPending();

		Assert.Contains("<T n=\"weight\">7</T>", editor.ViewModel.SelectedItem.TuningResource.XmlText);

		var colour = cells.OfType<TunableColorRGBAElementCell>().Single();
		// FromRgba takes bytes, so red 10 reads back as 10/255, about 0.039, checked to three
		// places below.
		colour.Value.Color = NSColor.FromRgba(10, 20, 30, 128);
		colour.Value.PerformClick(null);
		MainThread.RunPending();
		Assert.Equal(10 / 255.0, (double)colour.Value.Color.RedComponent, 3);
		// The colour is written to the tuning in the description's a, r, g, b order, with alpha
		// 128.
		Assert.Matches("<U n=\"colour\">\\s*<T n=\"a\">128</T>\\s*<T n=\"r\">10</T>\\s*<T n=\"g\">20</T>\\s*<T n=\"b\">30</T>\\s*</U>", editor.ViewModel.SelectedItem.TuningResource.XmlText);
	}

	[Fact]
	public void AnElementCellLetsGoOfItsElementWhenItIsCleared()
	{
		var editor = Open<TuningEditorViewController>(Buff("buff_Test", 4660));
		var weight = OpenTuning(editor, 1).OfType<TunableElementCell>().Single();
		var element = weight.ViewModel;

		// The cell is cleared, given the element back, and cleared again. A later change to the
		// element's value must not reattach the element to the cell.
		weight.ViewModel = null;
		MainThread.RunPending();
		weight.ViewModel = element;
		weight.ViewModel = null;
		MainThread.RunPending();
		element.Value = "8";
		MainThread.RunPending();

		Assert.Null(weight.ViewModel);
	}

	[Fact]
	public void TheTuningPickersListThePackagesItemsAndTheirChoiceReachesTheTuning()
	{
		using var bitmap = new System.Drawing.Bitmap(4, 4);
		using var png = new MemoryStream();
		bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
		// A 4×4 PNG converted to DDS gives the package an image with instance 0x99 for the icon
		// picker.
		var image = new DSTImageResource(new ResourceKey(DSTImageResource.Type, 0, 0x99)) { DDS = TC.ConvertData(".png", ".dds", png.ToArray(), true) };
		var editor = Open<TuningEditorViewController>(Buff("buff_Test", 4660), Buff("buff_Other", 4661), image);
		var cells = OpenTuning(editor, 2);

		// Clicking the reference cell's button attaches the tuning picker as a sheet on the
		// editor's window.
		Click(cells.OfType<TunableReferenceCell>().Single().Value);
		var tunings = Sheet<TunableReferencePickerViewController>(editor.View);
		var table = Outlet<NSTableView>(tunings, "table");
		var names = Enumerable.Range(0, (int)table.RowCount).Select(r => ((NSTextField)table.GetView(0, r, false)).StringValue).ToList();
		// The picker lists both tunings of the package; the names are sorted before comparing.
		Assert.Equal(new[] { "buff_Other", "buff_Test" }, names.Order());
		table.ClickRow(names.IndexOf("buff_Other"));
		Click(Outlet<NSButton>(tunings, "ok_button"));

		Click(cells.OfType<TunableLocalizedStringCell>().Single().Value);
		var strings = Sheet<TunableStringPickerViewController>(editor.View);
		Assert.Equal(SolneNia.Resources.Strings.main_ok, Outlet<NSButton>(strings, "ok_button").Title);
		// Adds a new local string, whose text is then typed through the field editor.
		Click(Outlet<NSButton>(strings, "local_add_button"));
		var text = Outlet<NSTextField>(strings, "local_value");
		text.SelectText(null);
		((NSTextView)text.CurrentEditor).InsertText(new NSString("Hello"));
		Thread.Sleep(500); // the field is watched after a pause in typing
		MainThread.RunPending();
		Click(Outlet<NSButton>(strings, "ok_button"));

		var icon = cells.OfType<ImageReferenceCell>().Single();
		Click(icon.Value);
		var images = Sheet<TunableImagePickerViewController>(editor.View);
		Outlet<NSCollectionView>(images, "local_collection").ClickItem(NSIndexPath.FromItemSection(0, 0));
		// The first image in the local collection is chosen, which is the package's only image.
		Click(Outlet<NSButton>(images, "ok_button"));

		var xml = editor.ViewModel.SelectedItem.TuningResource.XmlText;
		// The reference is written as the chosen tuning's instance, 4661, followed by its name in
		// a comment.
		Assert.Contains("<T n=\"next\">4661<!--buff_Other--></T>", xml);
		// The string's key is written as 0x and eight hex digits, followed by the text in a
		// comment.
		Assert.Matches("<T n=\"text\">0x[0-9A-F]{8}<!--Hello--></T>", xml);
		// The icon is written as type, group and instance in hex: the description's resource type
		// and the image's instance 0x99.
		Assert.Contains("<T n=\"icon\">2F7D0004:00000000:0000000000000099", xml);
		// The cell's button must show the chosen image.
		Assert.NotNull(icon.Value.Image.CGImage);
	}

	[Fact]
	public void TheTuningEditorsAddSheetAddsATuningAndItsExtractButtonOpensTheExtractor()
	{
		var editor = Open<TuningEditorViewController>(Buff("buff_Test", 4660));

		Click(Outlet<NSButton>(editor, "add_button"));
		var add = Sheet<AddTuningViewController>(editor.View);
		Outlet<NSTextField>(add, "new_tuning_name").StringValue = "buff_New";
		Click(Outlet<NSButton>(add, "add_button"));
		Click(Outlet<NSButton>(editor, "extract_button"));

		// The added tuning sits beside the existing one.
		Assert.Equal(new[] { "buff_New", "buff_Test" }, editor.ViewModel.Items.Select(x => x.DisplayName).Order());
		// Three rows: the group row plus the two tunings.
		Assert.Equal(3, TuningList(editor).RowCount);
		// The extractor opened by the extract button is the last window in the application's list.
		var extractor = (TuningExtractorViewController)NSApplication.SharedApplication.Windows.Last().ContentViewController;
		Assert.NotNull(extractor.ViewModel);
	}

	[Fact]
	public void ThePropertyGridsListCellOpensTheListEditorWhoseColourCellEditsTheItem()
	{
		var light = new LightResource(new ResourceKey(LightResource.Type, 0, 1)) { Version = 8 };
		// One point light whose colour components are 10, 20 and 30, read back below through the
		// colour well.
		light.Lights.Add(new PointLight { Color = Color.FromArgb(255, 10, 20, 30) });
		var warehouse = Open<WarehouseViewController>(light);
		Outlet<NSTableView>(warehouse.ResourceTable, "ResourceTable").SelectRow(0, false);
		MainThread.RunPending();
		var grid = warehouse.ResourceEditorView.PropertyGridViewController.OutlineView;
		// The grid row whose cell edits the Lights list.
		var lights = Enumerable.Range(0, (int)grid.RowCount).Select(r => grid.GetView(0, r, false)).OfType<PropertyGridListCell>().Single(x => x.PropertyField.Name == "Lights");

		// The list editor runs modally: the user's clicks wait in the main thread's queue.
		MainThread.Post(() =>
		{
			// ModalWindow is looked up inside the posted action, once the list editor's modal loop
			// is running.
			var editor = (PropertyGridListEditorViewController)NSApplication.SharedApplication.ModalWindow.ContentViewController;
			Outlet<NSTableView>(editor, "ListView").ClickRow(0);
			var outline = editor.PropertyGridViewController.OutlineView;
			var colour = Enumerable.Range(0, (int)outline.RowCount).Select(r => outline.GetView(0, r, false)).OfType<PropertyGridColorCell>().Single();
			var well = Outlet<NSColorWell>(colour, "ValueField");
			Assert.Equal(10 / 255.0, (double)well.Color.RedComponent, 3);
			well.Color = NSColor.FromRgba(255, 0, 0, 255);
			well.PerformClick(null);
			// Save is posted separately, so it runs only after the colour edit has been handled.
			MainThread.Post(() => Outlet<NSButton>(editor, "SaveButton").PerformClick(null));
		});
		// This click starts the modal list editor. The posted actions run inside its loop, and the
		// test continues after the editor has saved.
		Outlet<NSButton>(lights, "ValueField").PerformClick(null);

		var saved = ((LightResource)warehouse.ViewModel.SelectedResource.Data).Lights.Single().Color;
		// The saved light carries the red colour set in the list editor.
		Assert.Equal((255, 0, 0), (saved.R, saved.G, saved.B));
	}

	[Fact]
	public void ThePropertyGridStoresAnUnnamedEnumValueTypedAsTheHexDigitsItShows()
	{
		// 0x1234 is given to the field as a plain number cast to the enum type.
		var data = new SolneNia.Data.IO.Material.ShaderData { Field = (SolneNia.Data.IO.Material.ShaderField)0x1234 };
		var field = new SolneNia.UI.Warehouse.PropertyField(data, typeof(SolneNia.Data.IO.Material.ShaderData).GetProperty("Field"), null);

		// Text of hex digits without a prefix is stored as that number: "00002345" becomes 0x2345.
		field.Value = "00002345";
		Assert.Equal(0x2345u, (uint)data.Field);
		field.Value = "0000ABCD";
		Assert.Equal(0xABCDu, (uint)data.Field);
	}

	[Fact]
	public void TheGameContentBrowserShowsThePickersFiltersAndAFilterChoiceReachesThePicker()
	{
		Start();
		var item = NSApplication.SharedApplication.Menu.EnumerateSubMenus().Single(x => x.Identifier == "menu_browse_game_content_cas");
		item.Menu.PerformActionForItem(item.Menu.IndexOf(item));
		MainThread.RunPending();

		var browser = (GameContentBrowserViewController)NSApplication.SharedApplication.Windows.Last().ContentViewController;
		Assert.Same(browser.ViewModel, browser.AssetPickerItemViewController.ViewModel);
		var filters = Outlet<NSCollectionView>(browser.AssetPickerFilterViewController, "filter_collection_view");
		// The first eight filter items, whose class names must match ItemList in order.
		var items = Enumerable.Range(0, 8).Select(i => filters.GetItem(NSIndexPath.FromItemSection(i, 0))).ToList();
		Assert.Equal(browser.AssetPickerFilterViewController.ItemList, items.Select(x => x.GetType().Name));
		var packs = Outlet<NSPopUpButton>(items.OfType<AssetPickerPackCollectionViewItem>().Single(), "value");
		// The pop-up's titles must be the game packs' display names, in the same order.
		Assert.Equal(browser.ViewModel.GamePacks.Select(x => x.DisplayName), Enumerable.Range(0, (int)packs.ItemCount).Select(i => packs.ItemAtIndex(i).Title));
		packs.SelectItem(2);
		// Selecting index 2 and clicking must set the third game pack as SelectedGamePack.
		packs.PerformClick(null);

		Assert.Same(browser.ViewModel.GamePacks.ElementAt(2), browser.ViewModel.SelectedGamePack);
	}
}
