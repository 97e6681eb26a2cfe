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
	readonly string folder = Directory.CreateTempSubdirectory("solnenia-app-").FullName;

	public void Dispose() => Directory.Delete(folder, true);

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
		var listed = Run("-help").Split('\n').Where(x => x.Contains(" - ")).Select(x => x.Substring(0, x.IndexOf(" - ")));

		Assert.Equal(new[] { "help", "pack", "unpack" }, listed.OrderBy(x => x));
	}

	[Fact]
	public void PackAddsFilesNamedByKeyAndUnpackWritesThemBack()
	{
		var first = WriteFile("1234ABCD!00000001!00000000000000AA.UnknownResource", 1, 2, 3, 4, 5);
		var second = WriteFile("1234ABCD!00000002!00000000000000BB.UnknownResource", 9, 8, 7);
		var stray = WriteFile("readme.txt", 0);
		var package = Path.Combine(folder, "out.package");

		var packed = Run("-pack", package, Path.Combine(folder, "in"));

		Assert.Contains("Skipping unknown filename convention: " + stray, packed);
		var keys = new DBPFPackage(package).Entries.Select(x => new ResourceKey(x).ToString()).OrderBy(x => x).ToArray();
		Assert.Equal(new[] { "1234ABCD-00000001-00000000000000AA", "1234ABCD-00000002-00000000000000BB" }, keys);

		var target = Path.Combine(folder, "unpacked");
		Run("-unpack", package, target);

		Assert.Equal(File.ReadAllBytes(first), File.ReadAllBytes(Path.Combine(target, Path.GetFileName(first))));
		Assert.Equal(File.ReadAllBytes(second), File.ReadAllBytes(Path.Combine(target, Path.GetFileName(second))));
		Assert.Equal(2, Directory.GetFiles(target).Length);
	}

	[Fact]
	public void PackReplacesTheResourceWithTheSameKey()
	{
		var package = Path.Combine(folder, "out.package");
		var file = WriteFile("1234ABCD!00000001!00000000000000AA.UnknownResource", 1, 2, 3);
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

		var output = Run("-unpack", missing);

		Assert.Contains("File " + missing + " does not exist.", output);
	}

	[Fact]
	public void WarehouseAddDuplicateAndDeleteAreSaved()
	{
		var path = Path.Combine(folder, "project.package");
		var warehouse = new WarehousePackageViewModel(S4SCLIWindow.Instance, new DBPFPackage(path));
		var add = warehouse.AddResourceViewModel;
		add.SelectedType = add.Types.First(x => x.Type == typeof(TrueTypeFontResource));
		add.Instance = 0xAA;
		warehouse.AddResourceAction();
		var original = Assert.Single(warehouse.Resources);
		((TrueTypeFontResource)original.Data).Data = new byte[] { 1, 2, 3 };

		warehouse.SelectedResource = original;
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

	[Fact]
	public void RecentProjectsKeepTheNewestWhenTheLimitIsLowered()
	{
		var settings = AppModel.Instance.Settings;
		var (recent, limit) = (settings.RecentProjects.ToList(), settings.NumberOfRecentProjects);
		try
		{
			settings.RecentProjects.Clear();
			settings.NumberOfRecentProjects = 3;
			var opened = new RecentProjectsViewModel(S4SCLIWindow.Instance);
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
		using var bitmap = new System.Drawing.Bitmap(8, 8);
		using var png = new MemoryStream();
		bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
		var texture = new DSTImageResource(new ResourceKey(DSTImageResource.Type, 0, 7)) { DDS = TC.ConvertData(".png", ".dds", png.ToArray(), true) };
		var source = new DBPFPackage(Path.Combine(folder, "source.package"));
		source.Add(texture);
		source.Save();
		var exported = new WarehousePackageViewModel(S4SCLIWindow.Instance, source).Resources.Single();
		var file = exported.Export(Path.Combine(folder, exported.DefaultFileName + ".dds"), true);

		var path = Path.Combine(folder, "project.package");
		new WarehousePackageViewModel(S4SCLIWindow.Instance, new DBPFPackage(path)).BatchImport(new[] { file });

		var saved = new DBPFPackage(path);
		Assert.Equal(source.FetchResource<BasicResource>(source.Entries.Single(), true).Data, saved.FetchResource<BasicResource>(saved.Entries.Single(), true).Data);
	}

	[Fact]
	public void GameFilesFindAResourceOfAPackageAtTheTopOfAContentFolder()
	{
		var settings = AppModel.Instance.Settings;
		var (game_path, documents, load_sdx, database) = (settings.GamePath, settings.SimsDocumentsPath, settings.LoadSDX, Sims4FileTable.ConnectionString);
		try
		{
			var game = Path.Combine(folder, "game");
			Directory.CreateDirectory(Path.Combine(game, "Game", "Bin"));
			File.WriteAllText(Path.Combine(game, "Game", "Bin", "Default.ini"), "gameversion = 1\n");
			ToolsTests.SavePackage(Path.Combine(folder, "content", "SP99", "top.package"), new BasicResource(new ResourceKey(0x100, 0, 2)) { Data = new byte[] { 2 } });
			(settings.GamePath, settings.SimsDocumentsPath, settings.LoadSDX) = (game, folder, true);
			Sims4FileTable.ConnectionString = Path.Combine(folder, "files.sqlite");
			var table = new Sims4FileTable();
			table.Init(false);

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
