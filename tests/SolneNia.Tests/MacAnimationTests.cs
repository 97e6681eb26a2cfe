using System.Reflection;
using AppKit;
using BRADATO;
using Foundation;
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.ViewModels.Animation;
using Xunit;

namespace SolneNia.Tests;

// The Mac front end's 3D previews and animation windows, on the Apple stand-in, with packages the
// tests make, opened as the program opens them.
public class MacAnimationTests : IDisposable
{
	readonly string folder = Directory.CreateTempSubdirectory("solnenia-mac-animation-").FullName;
	readonly string studio_mods = AppGlobals.StudioModsFolder;
	readonly string files = Sims4FileTable.ConnectionString;
	readonly Sims4FileTable table = AppModel.Instance.GameFileTable;
	readonly string creator = AppModel.Instance.Settings.CreatorName;

	public void Dispose()
	{
		(AppGlobals.StudioModsFolder, Sims4FileTable.ConnectionString, AppModel.Instance.GameFileTable) = (studio_mods, files, table);
		AppModel.Instance.Settings.CreatorName = creator;
		AppModel.Instance.LoadMods();
		Directory.Delete(folder, true);
	}

	// The program started as MacTests starts it (its output dropped).
	static void Start()
	{
		var console = Console.Out;
		Console.SetOut(new StringWriter());
		try
		{
			typeof(AppDelegate).Assembly.EntryPoint.Invoke(null, new object[] { Array.Empty<string>() });
		}
		finally
		{
			Console.SetOut(console);
		}
	}

	// The package opened in its document window, its studio's tab selected as a click does.
	static NSWindow Open(string path)
	{
		Start();
		var document = (Document)NSDocumentController.SharedDocumentController.OpenDocument(NSUrl.FromFilename(path), true, out _);
		var window = document.WindowControllers.Single().Window;
		var tabs = window.ContentView.EnumerateSubviews().OfType<NSTabView>().First();
		tabs.Select(tabs.Items.Single(x => x.ViewController.Title == "Studio"));
		return window;
	}

	static T Outlet<T>(object owner, string name) => (T)owner.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

	static ClipResource Clip(string name)
	{
		var clip = AnimationTests.NewClip(ClipResource.kEventStringChangeVersion);
		(clip.ClipName, clip.Clip.Name, clip.Key.Instance) = (name, name, FNV.Hash64(name));
		return clip;
	}

	// A package of two clips, a pose pack with the given pose names when they are given.
	string Clips(params string[] poses)
	{
		var path = Path.Combine(folder, "clips.package");
		using var package = new DBPFPackage(path);
		package.Add(Clip("a_wave"));
		package.Add(Clip("a_bow"));
		if (poses.Length > 0)
		{
			var pack = new AnimationPackCustomContent(S4SCLIWindow.Instance, new CompositeResourceProvider(), package);
			pack.AddPosePack.Execute(null);
			for (int i = 0; i < poses.Length; i++)
				pack.Animations[i].PackName = poses[i];
		}
		package.Save();
		return path;
	}

	// The game's side: one clip in the mods, listed in a game file table of the test's own.
	ClipResource GameClip()
	{
		var clip = Clip("a_game_sit");
		AppGlobals.StudioModsFolder = Directory.CreateDirectory(Path.Combine(folder, "mods")).FullName;
		using (var mod = new DBPFPackage(Path.Combine(AppGlobals.StudioModsFolder, "game.package")))
		{
			mod.Add(clip);
			mod.Save();
		}
		AppModel.Instance.LoadMods();
		Sims4FileTable.ConnectionString = Path.Combine(folder, "files.sqlite");
		AppModel.Instance.GameFileTable = new Sims4FileTable();
		using (var db = AppModel.Instance.GameFileTable.CreateConnection())
			db.Insert(new ClipContentMetadata { Instance = (long)clip.Key.Instance, Name = clip.ClipName, MetadataVersion = new ClipContentMetadata().CurrentMetadataVersion() });
		return clip;
	}

	[Fact]
	public void TheClipPackWindowListsThePackagesClips()
	{
		var window = Open(Clips("Wave", "Bow"));

		var studio = window.ContentViewController.FindChildViewController<ClipPackViewController>();
		var editor = studio.FindChildViewController<ClipPackEditorViewController>();
		var list = editor.View.EnumerateSubviews().OfType<NSTableView>().Single();
		var rows = Enumerable.Range(0, (int)list.RowCount).Select(row => (ClipPackTableItemView)list.GetView(0, row, false));
		Assert.Equal(new[] { "Wave", "Bow" }, rows.Select(x => x.EnumerateSubviews().OfType<NSTextField>().Select(f => f.StringValue).First(s => s != "")));
		Assert.Same(studio.ViewModel, editor.ViewModel);
	}

	[Fact]
	public void AGameClipPickedInTheClipOverrideStudiosExtractorIsExported()
	{
		var clip = GameClip();
		var window = Open(Clips());
		var studio = window.ContentViewController.FindChildViewController<ClipOverrrideEditorViewController>();
		var mode = Outlet<NSSegmentedControl>(studio, "ClipExportModeControl");
		mode.SelectedSegment = 1;
		mode.PerformClick(null);

		Outlet<NSButton>(studio, "ClipExportButton").PerformClick(null);
		var extractor = Assert.IsType<ExportEAClipViewController>(window.AttachedSheet.ContentViewController);
		var list = Outlet<NSTableView>(extractor, "ClipTableView");
		Assert.Equal("a_game_sit", ((NSTableCellView)list.GetView(0, 0, false)).TextField.StringValue);
		list.SelectRow(0, false);
		NSSavePanel.Answers.Enqueue(Path.Combine(folder, "sit.clip"));
		Outlet<NSButton>(extractor, "ExportButton").PerformClick(null);
		MainThread.RunPending();

		Assert.Null(window.AttachedSheet);
		var exported = new ClipResource();
		using (var file = File.OpenRead(Path.Combine(folder, "sit.clip")))
			exported.Read(file);
		Assert.Equal(clip.ClipName, exported.ClipName);
	}

	[Fact]
	public void AGameClipPickedOnTheHomeWindowStartsAClipOverrideProject()
	{
		var clip = GameClip();
		Start();
		AppModel.Instance.Settings.CreatorName = "creator";
		var home = (NSWindow)AppModel.Instance.HomeWindow;
		home.AttachedSheet?.Close();

		Outlet<NSButton>(home.ContentViewController, "button_create_animation").PerformClick(null);
		MainThread.RunPending();
		var picker = Assert.IsType<EAClipOverrideCloneViewController>(home.AttachedSheet.ContentViewController);
		Outlet<NSTableView>(picker, "ClipTableView").SelectRow(0, false);
		NSSavePanel.Answers.Enqueue(Path.Combine(folder, "project.package"));
		Outlet<NSButton>(picker, "NextButton").PerformClick(null);
		MainThread.RunPending();

		var window = NSApplication.SharedApplication.Windows.Single(x => x.ContentViewController is StudioDocumentViewController);
		var studio = window.ContentViewController.FindChildViewController<ClipOverrrideEditorViewController>();
		Assert.Equal(new[] { clip.Key.Instance }, studio.ViewModel.Animations.Select(x => x.Clip.Key.Instance));
	}
}
