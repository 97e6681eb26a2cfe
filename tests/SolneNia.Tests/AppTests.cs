/*
 * Runs the command line through S4SCLI.Run with the console captured, and drives the Warehouse
 * view model over packages written to a temporary folder. xUnit makes a new instance for each
 * test, so each test gets its own folder, which Dispose deletes. Several tests change global state
 * (the loaded Settings, the settings path, recent projects, game paths, the file table's
 * connection string) and put the old values back in finally blocks, since other tests read the
 * same globals. OpenWarehouse answers the delete confirmation and gives tests a FakeWindow for
 * file pickers.
 */
using System.Reflection;
using SolneNia.Data.FileDb;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using SolneNia.Util;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Warehouse;
using Xunit;

namespace SolneNia.Tests;

// The command line as Program.Main hands it its arguments, and the Warehouse of an open package.
// The command line writes to the console, so these tests run while no other test does.
[CollectionDefinition(nameof(AppTests), DisableParallelization = true)]
[Collection(nameof(AppTests))]
public class AppTests : IDisposable
{
	/// <summary>
	/// Created when the test instance is, so each test starts with an empty folder.
	/// </summary>
	readonly string folder = Directory.CreateTempSubdirectory("solnenia-app-").FullName;

	public void Dispose() => Directory.Delete(folder, true);

	/// <summary>
	/// Swaps Console.Out for a StringWriter and restores it in finally even if the command throws,
	/// then returns all the text written.
	/// </summary>
	static string Run(params string[] args)
	{
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		try
		{
			S4SCLI.Run(args);
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	/// <summary>
	/// Files go under folder/in, which -pack later reads as a whole folder; the directory is
	/// created on first use.
	/// </summary>
	string WriteFile(string name, params byte[] bytes)
	{
		var path = Path.Combine(folder, "in", name);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllBytes(path, bytes);
		return path;
	}

	[Fact]
	public void HelpListsTheCommands()
	{
		// Keeps lines that contain " - " and takes the text before it as a command name; sorting
		// removes any dependence on the order of the help output.
		var listed = Run("-help").Split('\n').Where(x => x.Contains(" - ")).Select(x => x.Substring(0, x.IndexOf(" - ")));

		Assert.Equal(new[] { "help", "pack", "unpack" }, listed.OrderBy(x => x));
	}

	[Fact]
	public void PackAddsFilesNamedByKeyAndUnpackWritesThemBack()
	{
		// Packed names are three hex fields joined by '!' with the type name as extension; the key
		// comes back joined by '-'. readme.txt does not match that pattern and is only reported as
		// skipped.
		var first = WriteFile("1234ABCD!00000001!00000000000000AA.UnknownResource", 1, 2, 3, 4, 5);
		var second = WriteFile("1234ABCD!00000002!00000000000000BB.UnknownResource", 9, 8, 7);
		var stray = WriteFile("readme.txt", 0);
		var package = Path.Combine(folder, "out.package");

		// Arguments: package path, then a folder whose files are packed.
		var packed = Run("-pack", package, Path.Combine(folder, "in"));

		Assert.Contains("Skipping unknown filename convention: " + stray, packed);
		var keys = new DBPFPackage(package).Entries.Select(x => new ResourceKey(x).ToString()).OrderBy(x => x).ToArray();
		Assert.Equal(new[] { "1234ABCD-00000001-00000000000000AA", "1234ABCD-00000002-00000000000000BB" }, keys);

		var target = Path.Combine(folder, "unpacked");
		Run("-unpack", package, target);

		Assert.Equal(File.ReadAllBytes(first), File.ReadAllBytes(Path.Combine(target, Path.GetFileName(first))));
		Assert.Equal(File.ReadAllBytes(second), File.ReadAllBytes(Path.Combine(target, Path.GetFileName(second))));
		// Unpack writes each resource under its original name, and the skipped readme is not among
		// them.
		Assert.Equal(2, Directory.GetFiles(target).Length);
	}

	[Fact]
	public void PackReplacesTheResourceWithTheSameKey()
	{
		var package = Path.Combine(folder, "out.package");
		var file = WriteFile("1234ABCD!00000001!00000000000000AA.UnknownResource", 1, 2, 3);
		// Packing a single file into an existing package whose key matches replaces the old
		// resource, so one entry with the new bytes 4, 5 remains.
		Run("-pack", package, file);
		File.WriteAllBytes(file, new byte[] { 4, 5 });

		Run("-pack", package, file);

		var reopened = new DBPFPackage(package);
		var entry = Assert.Single(reopened.Entries);
		Assert.Equal(new byte[] { 4, 5 }, reopened.FetchResource<UnknownResource>(entry).Data);
	}

	[Fact]
	public void UnpackOfAMissingFileSaysSo()
	{
		var missing = Path.Combine(folder, "nothing.package");

		// With the package missing, unpack prints the message and no target folder is needed.
		var output = Run("-unpack", missing);

		Assert.Contains("File " + missing + " does not exist.", output);
	}

	[Fact]
	public void WarehouseAddDuplicateAndDeleteAreSaved()
	{
		var path = Path.Combine(folder, "project.package");
		var warehouse = new WarehousePackageViewModel(S4SCLIWindow.Instance, new DBPFPackage(path));
		var add = warehouse.AddResourceViewModel;
		// The type and instance set on AddResourceViewModel are read by AddResourceAction.
		add.SelectedType = add.Types.First(x => x.Type == typeof(TrueTypeFontResource));
		add.Instance = 0xAA;
		warehouse.AddResourceAction();
		var original = Assert.Single(warehouse.Resources);
		((TrueTypeFontResource)original.Data).Data = new byte[] { 1, 2, 3 };

		warehouse.SelectedResource = original;
		// DuplicateResourceAction takes the copy's instance from the same view model, so 0xBB must
		// be set first; deleting the original then leaves only the copy, which must carry the
		// bytes 1, 2, 3.
		add.Instance = 0xBB;
		warehouse.DuplicateResourceAction();
		warehouse.SelectedResources = new[] { original };
		warehouse.DeleteSelectedResources();
		warehouse.Package.Save();

		var saved = new DBPFPackage(path);
		var entry = Assert.Single(saved.Entries);
		Assert.Equal(0xBBul, entry.Instance);
		Assert.Equal(new byte[] { 1, 2, 3 }, saved.FetchResource<TrueTypeFontResource>(entry).Data);
	}

	// A resource the Warehouse adds is made by its type's parameterless constructor and saved
	// without ever being read.
	[Theory]
	[InlineData(typeof(SolneNia.Data.IO.BuyBuild.RoofTrimResource))]
	[InlineData(typeof(SolneNia.Data.IO.Material.MaterialSet))]
	[InlineData(typeof(SolneNia.Data.IO.Material.MaterialDefinition))]
	public void WarehouseAddedResourceIsSavedAndReadBack(Type type)
	{
		// Each type is added with no other setup and must be readable back as that type.
		var path = Path.Combine(folder, "added.package");
		var warehouse = new WarehousePackageViewModel(S4SCLIWindow.Instance, new DBPFPackage(path));
		var add = warehouse.AddResourceViewModel;
		add.SelectedType = add.Types.First(x => x.Type == type);
		add.Instance = 0xAA;
		warehouse.AddResourceAction();
		warehouse.Package.Save();

		var saved = new DBPFPackage(path);
		Assert.IsType(type, saved.FetchResource(type, Assert.Single(saved.Entries)));
	}

	[Fact]
	public void SettingsOfAFirstStartAreSavedInANewStudioFolder()
	{
		// The private static field read by Settings.Default; setting it to null makes the next
		// Settings.Default load as if nothing was read yet.
		var loaded = typeof(Settings).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
		var (settings, path) = (loaded.GetValue(null), AppGlobals.StudioSettingsPath);
		try
		{
			// A new machine: no settings read yet and no studio folder.
			loaded.SetValue(null, null);
			AppGlobals.StudioSettingsPath = Path.Combine(folder, "Studio", "Settings.xml");

			// The test expects this first read to create the Studio folder and write the settings
			// file there.
			Assert.NotNull(Settings.Default);
			Assert.True(File.Exists(AppGlobals.StudioSettingsPath));
		}
		finally
		{
			loaded.SetValue(null, settings);
			AppGlobals.StudioSettingsPath = path;
		}
	}

	[Fact]
	public void WarehouseSearchFindsIdsWrittenWithLeadingZeros()
	{
		// The two resources differ in type, group and instance, and their types differ only in the
		// last digit, so each term must match one whole id: type with leading zeros, group padded
		// to 8, instance padded to 16, and the same with 0x.
		var path = ToolsTests.SavePackage(Path.Combine(folder, "project.package"),
			new BasicResource(new ResourceKey(0x00ABCDEF, 2, 0x2001)) { Data = new byte[] { 1 } },
			new BasicResource(new ResourceKey(0x00ABCDEE, 0, 0x3000)) { Data = new byte[] { 2 } });
		var warehouse = new WarehousePackageViewModel(S4SCLIWindow.Instance, new DBPFPackage(path));

		foreach (var term in new[] { "00ABCDEF", "00000002", "0000000000002001", "0x0000000000002001" })
		{
			warehouse.Filter = term;
			Assert.Equal(0x2001ul, Assert.Single(warehouse.Filtered).Key.Instance);
		}
	}

	// The Warehouse as its window drives it: Remove asks first, and a picked file is the answer.
	(WarehousePackageViewModel, FakeWindow) OpenWarehouse(params IPackedResource[] resources)
	{
		var (window, fake) = FakeWindow.Create();
		// Answers the confirmation by invoking its second argument, the delete callback, so
		// removal goes ahead without a prompt.
		fake.Answers["ConfirmDeleteResources"] = args => { ((Action)args[1])(); return null; };
		var path = ToolsTests.SavePackage(Path.Combine(folder, "project.package"), resources);
		return (new WarehousePackageViewModel(window, new DBPFPackage(path)), fake);
	}

	[Fact]
	public void WarehouseRemoveTakesTheRowSelectedAlone()
	{
		var (warehouse, _) = OpenWarehouse(new BasicResource(new ResourceKey(0x00ABCDEF, 0, 1)) { Data = new byte[] { 1 } },
			new BasicResource(new ResourceKey(0x00ABCDEF, 0, 2)) { Data = new byte[] { 2 } });

		// Only SelectedResource is set, so Remove must act on that single row.
		warehouse.SelectedResource = warehouse.Resources.First(x => x.Key.Instance == 1);
		warehouse.DeleteResourcesCommand.Execute(null);

		Assert.Equal(2ul, Assert.Single(warehouse.Package.Entries).Instance);
	}

	[Fact]
	public void WarehouseExportsAndRemovesTwoRowsSelectedInTheGridAsTheyAreNow()
	{
		var (warehouse, fake) = OpenWarehouse(new BasicResource(new ResourceKey(0x00ABCDEF, 0, 1)) { Data = new byte[] { 1 } },
			new BasicResource(new ResourceKey(0x00ABCDEF, 0, 3)) { Data = new byte[] { 3 } });
		((BasicResource)warehouse.Resources.First(x => x.Key.Instance == 1).Data).Data = new byte[] { 9 };
		// Added to the package after the warehouse opened; the grid's list below is built from
		// Resources afterwards and is expected to contain it.
		warehouse.Package.Add(new UnknownResource(new ResourceKey(0x00ABCDEF, 0, 2)) { Data = new byte[] { 2 } });
		// The multi-select grid hands on its live selection.
		var grid = new System.Collections.ArrayList(warehouse.Resources.Where(x => x.Key.Instance != 3).ToList());
		warehouse.SelectedResource = (WarehouseResourceViewModelBase)grid[0];
		warehouse.SelectedResources = grid.Cast<WarehouseResourceViewModelBase>();
		var export = Path.Combine(folder, "export.package");
		fake.Pick("GetSaveFilepath", export);

		// Export and Remove work on the same selection, so the package keeps only instance 3.
		warehouse.ExportResourceCommand.Execute(null);
		warehouse.DeleteResourcesCommand.Execute(null);

		var exported = new DBPFPackage(export);
		Assert.Equal(new[] { (1ul, (byte)9), (2ul, (byte)2) }, exported.Entries.OrderBy(x => x.Instance).Select(x => (x.Instance, exported.FetchResource<UnknownResource>(x).Data.Single())));
		Assert.Equal(3ul, Assert.Single(warehouse.Package.Entries).Instance);
	}

	[Fact]
	public void RecentProjectsKeepTheNewestWhenTheLimitIsLowered()
	{
		// Saved in finally as well, so the settings file on disk gets the old list and limit back.
		var settings = AppModel.Instance.Settings;
		var (recent, limit) = (settings.RecentProjects.ToList(), settings.NumberOfRecentProjects);
		try
		{
			settings.RecentProjects.Clear();
			settings.NumberOfRecentProjects = 3;
			var opened = new RecentProjectsViewModel(S4SCLIWindow.Instance);
			// Added in the order a, b, c; after the limit drops to 2, a new view model shows the
			// newest first and drops a.
			foreach (var name in new[] { "a", "b", "c" })
				opened.Add(WriteFile(name + ".package", 0));

			settings.NumberOfRecentProjects = 2;
			var reopened = new RecentProjectsViewModel(S4SCLIWindow.Instance);

			Assert.Equal(new[] { "c.package", "b.package" }, reopened.Items.Select(x => x.ShortPath));
		}
		finally
		{
			settings.RecentProjects = recent;
			settings.NumberOfRecentProjects = limit;
			settings.Save();
		}
	}

	[Fact]
	public void BatchImportOfAnExportedTextureKeepsItsResource()
	{
		// A blank 8×8 PNG converted to DDS makes a texture whose bytes can be checked after export
		// and import.
		using var bitmap = new System.Drawing.Bitmap(8, 8);
		using var png = new MemoryStream();
		bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
		var texture = new DSTImageResource(new ResourceKey(DSTImageResource.Type, 0, 7)) { DDS = TC.ConvertData(".png", ".dds", png.ToArray(), true) };
		var source = new DBPFPackage(Path.Combine(folder, "source.package"));
		source.Add(texture);
		source.Save();
		var exported = new WarehousePackageViewModel(S4SCLIWindow.Instance, source).Resources.Single();
		// The exported file is named from the row's DefaultFileName, the name the batch import
		// reads back.
		var file = exported.Export(Path.Combine(folder, exported.DefaultFileName + ".dds"), true);

		var path = Path.Combine(folder, "project.package");
		new WarehousePackageViewModel(S4SCLIWindow.Instance, new DBPFPackage(path)).BatchImport(new[] { file });

		var saved = new DBPFPackage(path);
		// Both sides are fetched as BasicResource, so the check compares bytes and not the texture
		// type's parsed fields.
		Assert.Equal(source.FetchResource<BasicResource>(source.Entries.Single(), true).Data, saved.FetchResource<BasicResource>(saved.Entries.Single(), true).Data);
	}

	[Fact]
	public void GameFilesFindAResourceOfAPackageAtTheTopOfAContentFolder()
	{
		var settings = AppModel.Instance.Settings;
		// Every setting changed here is restored in finally, and SP99 entries are removed from the
		// static DLCAssets list, which outlives the test.
		var (game_path, documents, load_sdx, database) = (settings.GamePath, settings.SimsDocumentsPath, settings.LoadSDX, Sims4FileTable.ConnectionString);
		try
		{
			var game = Path.Combine(folder, "game");
			Directory.CreateDirectory(Path.Combine(game, "Game", "Bin"));
			// A minimal game folder: Game/Bin/Default.ini with a gameversion line.
			File.WriteAllText(Path.Combine(game, "Game", "Bin", "Default.ini"), "gameversion = 1\n");
			// The package lies directly in content/SP99, the top of a content folder, and the
			// documents path points at folder.
			ToolsTests.SavePackage(Path.Combine(folder, "content", "SP99", "top.package"), new BasicResource(new ResourceKey(0x100, 0, 2)) { Data = new byte[] { 2 } });
			(settings.GamePath, settings.SimsDocumentsPath, settings.LoadSDX) = (game, folder, true);
			Sims4FileTable.ConnectionString = Path.Combine(folder, "files.sqlite");
			var table = new Sims4FileTable();
			table.Init(false);

			// Find takes type, group and instance, here 0x100, 0, 2.
			using var files = new FiletableResourceProvider(table);
			Assert.Equal(new byte[] { 2 }, files.Find(0x100, 0, 2).Data<BasicResource>().Data);
		}
		finally
		{
			(settings.GamePath, settings.SimsDocumentsPath, settings.LoadSDX, Sims4FileTable.ConnectionString) = (game_path, documents, load_sdx, database);
			Sims4FileTable.DLCAssets.RemoveAll(x => x.Location == "SP99");
			settings.Save();
		}
	}

	// A resource list shows sizes in the largest unit that keeps them at 1 or more.
	[Fact]
	public void ResourceSizesReadInTheLargestWholeUnit()
	{
		// 1536 bytes is 1.5 KB, and 3 << 20 is 3,145,728 bytes, which is 3 MB.
		Assert.Equal(new[] { "512 B", "1.5 KB", "3 MB" }, new long[] { 512, 1536, 3 << 20 }.Select(FileUtil.GetBytesReadable));
	}

	// An error about a locked file names the processes that hold it.
	[Fact]
	public void LockedFileNamesTheProcessThatHoldsIt()
	{
		var path = WriteFile("locked.package", 1);
		using (File.OpenRead(path))
			Assert.Contains(FileUtil.WhoIsLocking(path), x => x.Id == Environment.ProcessId);
		Assert.Empty(FileUtil.WhoIsLocking(path));
	}
}
