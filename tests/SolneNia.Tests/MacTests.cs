/*
 * Drives the Mac program end to end by calling its assembly entry point with command-line
 * arguments, then inspecting the application's windows, menus and shared document controller. Each
 * test gets its own temporary folder, which is created when the test class is constructed and
 * deleted recursively in Dispose. Package writes DBPF packages into that folder for tests to open.
 * MacProgram supplies the shared helpers: Start runs Main while capturing console output, Outlet
 * reaches non-public outlet properties by reflection, and Type enters text the way a keyboard
 * would. Tests that open documents call Start before they use the shared document controller.
 */
using System.Reflection;
using AppKit;
using BRADATO;
using Foundation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using Xunit;
using static SolneNia.Tests.MacProgram;

namespace SolneNia.Tests;

// The Mac front end as its program starts: MainClass.Main (the entry point of the Mac assembly),
// on the Apple stand-in. NSApplication.Main returns when no work is left.
public class MacTests : IDisposable
{
	/// <summary>
	/// xUnit constructs a new instance of the test class for every test, so each test writes into a
	/// fresh folder and leaves nothing behind for the next one.
	/// </summary>
	readonly string folder = Directory.CreateTempSubdirectory("solnenia-mac-").FullName;

	public void Dispose() => Directory.Delete(folder, true);

	/// <summary>
	/// Adds the resources in argument order and saves the package at folder/name. With no resources
	/// it still saves an empty package, which the pop-up test relies on so that only its own
	/// additions appear. Returns the full path for OpenDocument or for unpacking.
	/// </summary>
	string Package(string name, params IPackedResource[] resources)
	{
		var path = Path.Combine(folder, name);
		var package = new DBPFPackage(path);
		foreach (var resource in resources)
			package.Add(resource);
		package.Save();
		return path;
	}

	/// <summary>
	/// Single also acts as a check: it throws unless exactly one open window has a content
	/// controller of type T.
	/// </summary>
	static NSWindow Window<T>() => NSApplication.SharedApplication.Windows.Single(x => x.ContentViewController is T);

	[Fact]
	public void PackThenUnpackGivesBackTheFiles()
	{
		var input = Directory.CreateDirectory(Path.Combine(folder, "in")).FullName;
		// The unpack step is expected to write the file back under this same name, which is why
		// the comparison below looks it up by Path.GetFileName.
		var file = Path.Combine(input, "1234ABCD!00000001!00000000000000AA.UnknownResource");
		File.WriteAllBytes(file, new byte[] { 1, 2, 3, 4, 5 });
		var package = Path.Combine(folder, "out.package");

		// The pack run's output is not checked; only the unpack run must report "Done!".
		Start("-pack", package, input);
		var unpacked = Start("-unpack", package, Path.Combine(folder, "out"));

		Assert.Contains("Done!", unpacked);
		// Byte-for-byte round trip: the five bytes packed must equal the bytes unpacked.
		Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(folder, "out", Path.GetFileName(file))));
		// Neither run may have opened an error window.
		Assert.DoesNotContain(NSApplication.SharedApplication.Windows, x => x.ContentViewController is ErrorMessageViewController);
	}

	[Fact]
	public void TheStartShowsTheHomeWindowAndItsMenuHoldsTheModdingTools()
	{
		// Started without arguments, the program goes through its normal window startup. The
		// captured output holds a line for each window shown, and the next assertion matches that
		// line by the window's title.
		var output = Start();

		var home = Window<HomeScreenViewController>();
		Assert.Contains($"window \"{home.Title}\" (HomeScreenViewController)", output);
		// The application model's HomeWindow must be the very NSWindow found among the
		// application's windows, not a copy.
		Assert.Same(home, AppModel.Instance.HomeWindow);
		var tools = NSApplication.SharedApplication.Menu.EnumerateSubMenus().OfType<BRADATOModdingToolsMenuItem>().Single();
		// The submenu's item titles must equal, in order, the localized texts of the Basis submenu
		// entries.
		Assert.Equal(tools.Basis.Submenu.Select(x => Localization.Get(x.Text)), tools.Submenu.Items.Select(x => x.Title));
		Assert.Equal(Localization.Get("menu_tools"), NSApplication.SharedApplication.Menu.EnumerateSubMenus().Single(x => x.Identifier == "menu_tools").Title);
	}

	[Fact]
	public void APackageOpensInItsDocumentWindowWithTheWarehouseAndASaveWritesAnAddedResource()
	{
		var path = Package("project.package", new BasicResource(new ResourceKey(0x00B2D882, 0, 1)) { Data = new byte[] { 1, 2, 3 } });
		Start();

		// Opened with display set to true so the document window is created. The error
		// out-parameter is ignored here because a failure would already show as a null cast
		// result.
		var document = (Document)NSDocumentController.SharedDocumentController.OpenDocument(NSUrl.FromFilename(path), true, out _);

		var window = Window<StudioDocumentViewController>();
		Assert.Same(document, window.WindowController.Document);
		var warehouse = window.ContentViewController.FindChildViewController<WarehouseViewController>();
		Assert.Same(document.Warehouse, warehouse.ViewModel);
		Assert.Single(warehouse.ViewModel.Resources);

		var tabs = window.ContentView.EnumerateSubviews().OfType<NSTabView>().Single();
		// The Warehouse tab is selected first, as a user would do, before its commands are driven.
		tabs.Select(tabs.Items.Single(x => x.ViewController == warehouse));
		// Clearing the selection means the add command starts with no resource selected.
		warehouse.ViewModel.SelectedResource = null;
		warehouse.ViewModel.AddResourcesCommand.Execute(null);
		// Executing the command must attach an AddResourceModal as a sheet on the document window;
		// IsType fails if another kind of sheet is attached.
		var add = Assert.IsType<AddResourceModal>(window.AttachedSheet.ContentViewController);
		// Confirming with the sheet's default choices adds one resource.
		add.OkButtonClicked(null, EventArgs.Empty);
		document.SaveDocument(null);

		// Confirming closes the sheet.
		Assert.Null(window.AttachedSheet);
		var saved = new DBPFPackage(path);
		// The saved file is read back from disk: the original entry plus the added one make two.
		Assert.Equal(2, saved.EntryCount);
		// The original resource's bytes must survive the save unchanged.
		Assert.Equal(new byte[] { 1, 2, 3 }, saved.FetchResource<BasicResource>(new ResourceKey(0x00B2D882, 0, 1)).Data);
	}

	[Fact]
	public void ADamagedPackageIsNotOpenedAndItsErrorIsGiven()
	{
		var path = Path.Combine(folder, "damaged.package");
		// The bytes of an ASCII sentence cannot parse as a package.
		File.WriteAllBytes(path, "not a package at all"u8.ToArray());
		Start();

		// A failed open must return no document and must fill in the error.
		Assert.Null(NSDocumentController.SharedDocumentController.OpenDocument(NSUrl.FromFilename(path), true, out var error));
		Assert.NotNull(error);
	}

	[Fact]
	public void TheAddSheetAddsTheTypeChosenInItsPopUp()
	{
		// An empty package, so the entries checked at the end are only the three added below.
		var path = Package("types.package");
		Start();
		NSDocumentController.SharedDocumentController.OpenDocument(NSUrl.FromFilename(path), true, out _);
		var window = Window<StudioDocumentViewController>();
		var warehouse = window.ContentViewController.FindChildViewController<WarehouseViewController>();
		var tabs = window.ContentView.EnumerateSubviews().OfType<NSTabView>().Single();
		tabs.Select(tabs.Items.Single(x => x.ViewController == warehouse));

		// A name that stands twice (Modular Piece Resource) gets a row for each class; the rows after it add their own type.
		var chosen = new[] { "String Table", "Modular Piece Resource (SolneNia.Data.IO.BuyBuild.ModularPieceResource)", "MTX Catalog Resource" };
		foreach (var title in chosen)
		{
			warehouse.ViewModel.AddResourcesCommand.Execute(null);
			var add = (AddResourceModal)window.AttachedSheet.ContentViewController;
			// The type pop-up is a non-public storyboard outlet of the sheet, reached by its
			// property name.
			var popUp = Outlet<NSPopUpButton>(add, "TypeField");
			// Single fails if the title is missing or appears on more than one row, so each title
			// must name exactly one row.
			popUp.SelectItem(Enumerable.Range(0, (int)popUp.ItemCount).Select(i => popUp.ItemAtIndex(i)).Single(x => x.Title == title));
			add.OkButtonClicked(null, EventArgs.Empty);
		}

		// One entry per chosen title, in the order the titles were added.
		Assert.Equal(new uint[] { 0x220557DA, 0xA0451CBD, 0x6DFF1A66 }, warehouse.ViewModel.Package.Entries.Select(x => x.Type));
	}
}

/// <summary>The Mac program as the tests drive it: started through its entry point as a Mac starts it,
/// its windows' outlets, a field typed into as a user does.</summary>
static class MacProgram
{
	/// <summary>Runs the program's Main with the arguments and gives what it wrote.</summary>
	public static string Start(params string[] args) => Output(() => typeof(AppDelegate).Assembly.EntryPoint.Invoke(null, new object[] { args }));

	/// <summary>What the program writes while the action runs (a window shown, an alert after start).</summary>
	public static string Output(Action action)
	{
		// Collects everything written to Console.Out while the action runs.
		var output = new StringWriter();
		// The current writer is kept so it can be put back afterwards.
		var console = Console.Out;
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			// Restored in finally so that an action which throws does not leave later code writing
			// into this test's writer.
			Console.SetOut(console);
		}
		return output.ToString();
	}

	/// <summary>A storyboard outlet of a controller or view (they are not public).</summary>
	public static T Outlet<T>(object owner, string name) => (T)owner.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);

	/// <summary>
	/// SelectText starts editing the field, InsertText goes through the field editor as keystrokes
	/// would, and EndEditing commits the edit so that anything bound to the field's value sees the
	/// new text.
	/// </summary>
	public static void Type(NSTextField field, string text)
	{
		field.SelectText(null);
		((NSTextView)field.CurrentEditor).InsertText(new NSString(text));
		field.EndEditing(field.CurrentEditor);
	}
}
