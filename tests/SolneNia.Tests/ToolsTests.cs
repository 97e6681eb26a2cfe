/*
 * Tests for the program's tools, batch fixes and cheat codes, run against a fake window and a
 * small fake game install. FakeWindow is a DispatchProxy that stands in for IHomeWindow: it logs
 * each call, answers dialogs from a table the test fills in, and runs invoked actions at once
 * under a lock. IndexedGame, shared by ToolsTests through IClassFixture, writes one client
 * package, points the global settings and file table at it, indexes it and puts both back when it
 * is disposed. Each ToolsTests instance points the documents path at its own temporary folder
 * holding a Mods folder.
 */
using System.Collections.Concurrent;
using System.Reflection;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Tuning;
using EA.Draneto.Network;
using ResourceKey = SolneNia.Data.IO.Core.ResourceKey;
using SolneNia.Shared.ViewModels.Tools.ColorPalette;
using SolneNia.Shared.ViewModels.Tools.MyLibrary;
using SolneNia.Shared.ViewModels.Tools.Screenshots;
using SolneNia.ViewModels.MyCC;
using SolneNia.ViewModels.Warehouse;
using SolneNia.Data.FileDb;
using SolneNia.Data.FileDb.Models;
using SolneNia.IO.VFX;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.Util;
using SolneNia.Shared.IO.Audio;
using SolneNia.ViewModels.Tools;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.Shared.Common;
using SolneNia.UI.Cheats.Batch;
using SolneNia.ViewModels;
using Xunit;

namespace SolneNia.Tests;

/// <summary>
/// A window that records what the tools show and answers their dialogs as a test sets up;
/// invoked actions run at once.
/// </summary>
public class FakeWindow : DispatchProxy
{
	/// <summary>
	/// Every call made through the proxy, in order, as the method name and its arguments; a
	/// concurrent queue, since calls can come from background work.
	/// </summary>
	public ConcurrentQueue<(string Method, object[] Args)> Calls = new();
	/// <summary>
	/// Keyed by method name, a function that gives that call's result; an entry here takes priority
	/// over every default in Invoke.
	/// </summary>
	public Dictionary<string, Func<object[], object>> Answers = new();
	/// <summary>
	/// Released once for each Alert, ShowInfo or ShowException, so an async test can await the
	/// first message shown.
	/// </summary>
	public SemaphoreSlim Shown = new(0);

	/// <summary>
	/// DispatchProxy.Create builds a proxy type that derives from FakeWindow and implements
	/// IHomeWindow, so one object is both; the cast through object is needed because the compiler
	/// sees no relation between the two types.
	/// </summary>
	public static (IHomeWindow Window, FakeWindow Fake) Create()
	{
		var window = Create<IHomeWindow, FakeWindow>();
		return (window, (FakeWindow)(object)window);
	}

	/// <summary>
	/// The chosen method returns the same path as a file name, a folder and a one-item list of
	/// files, with Result set to true.
	/// </summary>
	public void Pick(string method, string path) =>
		Answers[method] = _ => new Picked { FileName = path, FolderPath = path, FileNames = new[] { path }, Result = true };

	/// <summary>
	/// Reads the first argument of each call to one method as a string, in call order.
	/// </summary>
	public IEnumerable<string> Texts(string method) => Calls.Where(c => c.Method == method).Select(c => (string)c.Args[0]);

	protected override object Invoke(MethodInfo method, object[] args)
	{
		// The call is logged and the semaphore released before any answer is looked up, so a
		// test's answer cannot hide a call from Calls or from Shown.
		Calls.Enqueue((method.Name, args));
		if (method.Name is "Alert" or "ShowInfo" or "ShowException")
			Shown.Release();
		// A test's answer wins over the defaults below, so Confirm, for example, could be answered
		// with false.
		if (Answers.TryGetValue(method.Name, out var answer))
			return answer(args);
		switch (method.Name)
		{
			// Invoke and BeginInvoke both run their action synchronously on the calling thread, so
			// their effects are visible as soon as the call returns.
			case "Invoke":
			case "BeginInvoke":
				RunAndKeepFault((Action)args[0]);
				return null;
			// The action given to BeginLoading is its second argument; it also runs at once, and
			// an already finished task is returned.
			case "BeginLoading":
				RunAndKeepFault((Action)args[1]);
				return Task.CompletedTask;
			case "Confirm":
				return true;
			case "ConfirmAsync":
				return Task.FromResult(true);
		}
		// Any other method gets a finished Task, the default of a value type such as false or 0,
		// or null for reference types and void.
		var type = method.ReturnType;
		if (type == typeof(Task)) return Task.CompletedTask;
		return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
	}

	// Held while an invoked action runs, as the window's one thread would run it; a test
	// holds it to read what such actions change.
	public readonly object Ui = new();

	// An action's fault (such as opening a folder where no file browser is installed) is
	// recorded like the dialog the real window would show.
	void RunAndKeepFault(Action action)
	{
		// Held for the whole action, so a test that reads view model state under the same lock
		// never sees an action half done.
		lock (Ui)
		{
			// The message is logged as a "Fault" call instead of being rethrown, so a failing
			// action does not propagate to whoever invoked it.
			try { action(); }
			catch (Exception e) { Calls.Enqueue(("Fault", new object[] { e.Message })); }
		}
	}

	/// <summary>
	/// Plain property bag returned by the picker answers that Pick sets up.
	/// </summary>
	public class Picked : IFilePickerResult
	{
		public string[] FileNames { get; set; }
		public string FileName { get; set; }
		public string FolderPath { get; set; }
		public bool Result { get; set; }
	}
}

/// <summary>
/// A game install made of one client package (two mirror objects, merged effects, a clip with a
/// sound and that sound's configuration, two buffs' tuning naming an icon each, one icon's image),
/// indexed into a file table as the program does at its
/// start; the settings and the table are given back afterwards.
/// </summary>
public sealed class IndexedGame : IDisposable
{
	/// <summary>
	/// One temporary folder holds the fake install, the documents folder if none was set, and the
	/// new file table.
	/// </summary>
	readonly string folder = Directory.CreateTempSubdirectory("toolsgame").FullName;
	/// <summary>
	/// The game path found before the fixture changes it, put back by Dispose.
	/// </summary>
	readonly string game_path;
	/// <summary>
	/// The file table's connection string as it was, put back by Dispose.
	/// </summary>
	readonly string database = Sims4FileTable.ConnectionString;

	public IndexedGame()
	{
		// Touching AppModel.Instance first creates the app model and its settings before GamePath
		// is read and changed.
		_ = AppModel.Instance;
		game_path = Settings.Default.GamePath;
		var game = Path.Combine(folder, "Game Install");
		// The install folder gets Game/Bin/Default.ini with a game version of 1.0.0 next to the
		// Data/Client package.
		Directory.CreateDirectory(Path.Combine(game, "Game", "Bin"));
		File.WriteAllText(Path.Combine(game, "Game", "Bin", "Default.ini"), "[Version]\ngameversion = 1.0.0\n");
		// Both mirror objects get game tuning names and ids that the mirror batch fix and the
		// object tuning list expect; the audio configuration's instance is the 64-bit FNV hash of
		// "wave_sound", the name the clip's sound event uses, and the image's instance is the hash
		// of "buff_happy".
		ToolsTests.SavePackage(Path.Combine(game, "Data", "Client", "ClientFullBuild0.package"),
			ToolsTests.MirrorObject(0x123456789ABCDEF7, "object_mirror", 0x3A64).Concat(ToolsTests.MirrorObject(0x123456789ABCDEF8, "object_mirror_wall", 0x8EE8))
				.Append(new VisualEffectsMergedResource(new ResourceKey(VisualEffectsMergedResource.Type, 0, 1)) { Data = MergedEffects("fx_sparkle", "fx_smoke") })
				.Append(WavingClip())
				.Append(new AudioConfigurationResource(new ResourceKey(AudioConfigurationResource.Type, 0, FNV.Hash64("wave_sound"))) { Data = new byte[] { 1 } })
				.Append(new CombinedBinaryTuningResource(new ResourceKey(CombinedBinaryTuningResource.Type, 0, 1)) { XmlText = Tuning })
				.Append(new DSTImageResource(new ResourceKey(DSTImageResource.Type, 0, FNV.Hash64("buff_happy"))) { DDS = Icon() }).ToArray());
		// GamePath changes only after the package is written and before indexing reads it.
		Settings.Default.GamePath = game;
		// Indexing reads the documents folder, which a test run of this class alone has not set.
		Settings.Default.SimsDocumentsPath ??= Directory.CreateDirectory(Path.Combine(folder, "Documents")).FullName;
		// A new SQLite file in the temporary folder, so indexing builds a new table instead of
		// reusing the one set before.
		Sims4FileTable.ConnectionString = Path.Combine(folder, "files.sqlite");
		AppModel.Instance.GameFileTable.Init(false);
		// The game files keep the table connection they opened first (another test may have
		// read an earlier table); closed, they open the one just built.
		AppModel.Instance.GameFiles.Dispose();
		// The tuning list is kept from the table that was read first.
		AppModel.Instance.GameFileTable.InitTuning();
	}

	/// <summary>
	/// Two Buff instances with s ids 12345 (0x3039) and 12346. The r element with x="1" in
	/// buff_Happy refers to the L with x="1" in the g section, so the extract test expects
	/// buff_Happy written out with a list named mood holding "happy"; buff_Sad has no such
	/// reference.
	/// </summary>
	const string Tuning = """
		<combined><R>
		<I c="Buff" i="buff" m="buffs.buff" n="buff_Happy" s="12345"><T n="visible">True</T><r n="mood" x="1" /><T n="icon" p="InGame\UI\Icons\buff_happy.png">2f7d0004:00000000:0000000000000002</T></I>
		<I c="Buff" i="buff" m="buffs.buff" n="buff_Sad" s="12346"><T n="visible">False</T><T n="icon" p="InGame\UI\Icons\buff_sad.png">2f7d0004:00000000:0000000000000003</T></I>
		</R><g s="1"><L x="1"><T>happy</T></L></g></combined>
		""";

	/// <summary>
	/// An 8x8 bitmap saved as PNG bytes; the bytes returned for them are stored as the DST image's
	/// DDS data.
	/// </summary>
	static byte[] Icon()
	{
		using var bitmap = new System.Drawing.Bitmap(8, 8);
		using var png = new MemoryStream();
		bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
		return TC.ConvertData(".png", ".dds", png.ToArray(), true);
	}

	// Effect data ending in the name table: after the effects, four 0xFF bytes, then per name a
	// number and the zero-ended name, then 0xFFFFFFFF.
	static byte[] MergedEffects(params string[] names)
	{
		var data = new MemoryStream();
		// Bytes 1 to 8 come before the four 0xFF bytes, and the name table starts right after
		// them.
		data.Write(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 0xFF, 0xFF, 0xFF, 0xFF });
		foreach (var name in names)
		{
			// Every name gets the same four bytes 0, 0, 0, 1 before its text.
			data.Write(new byte[] { 0, 0, 0, 1 });
			data.Write(System.Text.Encoding.ASCII.GetBytes(name + "\0"));
		}
		// Four 0xFF bytes close the table after the last name.
		data.Write(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF });
		return data.ToArray();
	}

	static ClipHeaderResource WavingClip()
	{
		// The clip lasts 30 ticks of 1/30 second, one second, matching Duration 1; its sound event
		// at 0.5 names wave_sound, which ties it to the audio configuration above.
		var clip = new ClipHeaderResource(new ResourceKey(ClipHeaderResource.Type, 0, 0x77)) { Version = ClipResource.kEventStringChangeVersion, ClipName = "a_wave", ActorName = "x", Duration = 1 };
		clip.Clip.Version = 2;
		clip.Clip.Name = "a_wave";
		clip.Clip.TickLength = 1f / 30;
		clip.Clip.TickCount = 30;
		clip.Events.Add(new SoundEvent(clip) { Timecode = 0.5f, SoundName = "wave_sound" });
		return clip;
	}

	/// <summary>
	/// Settings and connection string go back first; then the game files are closed and the tuning
	/// list is read again, so later readers open the earlier table.
	/// </summary>
	public void Dispose()
	{
		Settings.Default.GamePath = game_path;
		Sims4FileTable.ConnectionString = database;
		AppModel.Instance.GameFiles.Dispose();
		AppModel.Instance.GameFileTable.InitTuning();
		Directory.Delete(folder, true);
	}
}

/// <summary>
/// IClassFixture makes one IndexedGame for all tests in this class and disposes it after the last
/// one; each test still gets its own folder from the field initializer.
/// </summary>
public class ToolsTests : IDisposable, IClassFixture<IndexedGame>
{
	readonly string folder = Directory.CreateTempSubdirectory("toolstest").FullName;
	readonly string mods;

	/// <summary>
	/// The documents path is global, so every test's constructor points it at its own folder; the
	/// batch fix runner's ModsFolder then matches the Mods folder made here, as the first batch fix
	/// test checks.
	/// </summary>
	public ToolsTests()
	{
		// The program's start creates the app model, and with it the studio folders that the
		// settings are saved in.
		_ = AppModel.Instance;
		Settings.Default.SimsDocumentsPath = folder;
		mods = Directory.CreateDirectory(Path.Combine(folder, "Mods")).FullName;
	}

	public void Dispose() => Directory.Delete(folder, true);

	/// <summary>
	/// Creates missing parent folders, adds the resources in the order given with the one-argument
	/// Add, saves, and returns the path so callers can use the call inline.
	/// </summary>
	internal static string SavePackage(string path, params IPackedResource[] resources)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		// The package is disposed on return, so the file is closed before a test or tool opens it.
		using var package = new DBPFPackage(path);
		foreach (var resource in resources)
			package.Add(resource);
		package.Save();
		return path;
	}

	/// <summary>
	/// A catalog and a definition share one instance; the definition carries the tuning name and id
	/// that the mirror fix compares with the game's objects.
	/// </summary>
	internal static IPackedResource[] MirrorObject(ulong instance, string tuning, ulong tuning_id)
	{
		var definition = new ObjectDefinitionResource(new ResourceKey(ObjectDefinitionResource.Type, 0, instance)) { Tuning = tuning, TuningId = tuning_id };
		return new IPackedResource[] { new ObjectCatalogResource(new ResourceKey(ObjectCatalogResource.Type, 0, instance)), definition };
	}

	/// <summary>
	/// Single throws unless the package holds exactly one object definition.
	/// </summary>
	static ObjectDefinitionResource Definition(string path)
	{
		using var package = new DBPFPackage(path);
		return package.FetchResource<ObjectDefinitionResource>(package.FindAllByType(ObjectDefinitionResource.Type).Single());
	}

	[Fact]
	public void BatchFixOverTheModsFolderFixesOnlyThePackagesThatNeedIt()
	{
		// One package has a tuning name that needs fixing; the other, in a subfolder, already
		// matches a game object, and its bytes are kept to show it is not rewritten.
		var old = SavePackage(Path.Combine(mods, "old mirror.package"), MirrorObject(7, "object_mirrorFloorC_01", 0x1111));
		var current = SavePackage(Path.Combine(mods, "Walls", "current mirror.package"), MirrorObject(8, "object_mirror_wall", 0x8EE8));
		var current_bytes = File.ReadAllBytes(current);
		var (window, fake) = FakeWindow.Create();

		// BackupFolder points into the test folder, so backups land outside Mods.
		var runner = new BatchFixRunner(window) { Editor = new FixMirrorTuningBatchFix(), BackupFolder = Path.Combine(folder, "Backups") };
		Assert.Equal(mods, runner.ModsFolder);
		// Results are checked straight after Execute; FakeWindow runs any invoked or loading
		// action at once.
		runner.RunCommand.Execute(null);

		// The fixed definition now carries the game object's tuning name and id, 0x3A64, and the
		// package gains exactly one batch fix history resource.
		var fixed_definition = Definition(old);
		Assert.Equal("object_mirror", fixed_definition.Tuning);
		Assert.Equal(0x3A64ul, fixed_definition.TuningId);
		using (var fixed_package = new DBPFPackage(old))
			Assert.Single(fixed_package.FindAllByType(BatchFixHistoryResource.Type));
		Assert.Equal(current_bytes, File.ReadAllBytes(current));

		// The only backup holds the package as it was before the fix.
		var backup = Assert.Single(Directory.GetFiles(Path.Combine(folder, "Backups"), "*.package", SearchOption.AllDirectories));
		Assert.Equal("object_mirrorFloorC_01", Definition(backup).Tuning);
		// A single ShowInfo summary lists fixed packages by file name with their count and counts
		// the packages that needed no fix.
		var summary = Assert.Single(fake.Texts("ShowInfo"));
		Assert.Contains("Fixed (1):" + Environment.NewLine + "old mirror.package", summary);
		Assert.Contains("No Fix Needed (1)", summary);
	}

	/// <summary>
	/// Runs one editor over Mods with a new fake window and returns its summary; Assert.Single
	/// fails if no summary or more than one was shown.
	/// </summary>
	string RunBatchFix(BatchResourceEditor editor)
	{
		var (window, fake) = FakeWindow.Create();
		new BatchFixRunner(window) { Editor = editor, BackupFolder = Path.Combine(folder, "Backups") }.RunCommand.Execute(null);
		return Assert.Single(fake.Texts("ShowInfo"));
	}

	/// <summary>
	/// Reads back the single resource of the given type from a saved package; Single throws if
	/// there are none or several.
	/// </summary>
	static T Saved<T>(string path, uint type) where T : class, IPackedResource, new()
	{
		using var package = new DBPFPackage(path);
		return package.FetchResource<T>(package.FindAllByType(type).Single());
	}

	/// <summary>
	/// Tags go on the catalog. A rig and slot are linked from the definition and added to the
	/// package only when a rig is given, so passing null for both builds an object without them.
	/// </summary>
	static IPackedResource[] Furniture(ulong instance, string tuning, RigResource rig, SlotResource slot, params TagValue[] tags)
	{
		var catalog = new ObjectCatalogResource(new ResourceKey(ObjectCatalogResource.Type, 0, instance));
		foreach (var tag in tags)
			catalog.Common.AddTag(tag);
		var definition = new ObjectDefinitionResource(new ResourceKey(ObjectDefinitionResource.Type, 0, instance)) { Tuning = tuning };
		var resources = new List<IPackedResource> { catalog, definition };
		if (rig != null)
		{
			// The definition refers to the rig and slot by key, so the fixes must find them in the
			// same package.
			definition.Rig = new List<IResourceKey> { rig.Key };
			definition.Slot = new List<IResourceKey> { slot.Key };
			resources.Add(rig);
			resources.Add(slot);
		}
		return resources.ToArray();
	}

	/// <summary>
	/// Bones are added in order, and each parent is found by name among the bones already added, so
	/// parents have to be listed first; a null or unknown parent leaves Parent null.
	/// </summary>
	static RigResource Rig(params (string Name, string Parent, System.Numerics.Vector3 Position)[] bones)
	{
		var rig = new RigResource(new ResourceKey(RigResource.Type, 0, 0x51));
		foreach (var (name, parent, position) in bones)
			rig.Bones.Add(new Bone(rig) { Name = name, Parent = rig.Bones.FirstOrDefault(x => x.Name == parent), Position = position, Scale = System.Numerics.Vector3.One });
		return rig;
	}

	[Fact]
	public void BatchFixMenuListsTheOccultFixesAndEveryModeOfTheToddlerPresetFix()
	{
		// Menu entries are identified by their text keys, not by displayed text.
		var menu = new BatchFixMenuViewModel().Submenu;
		var cas = menu.Single(x => x.Text == "menu_batch_fix_cas").Submenu.Select(x => x.Text).ToArray();
		Assert.Contains("BatchFix_NoCCForAliensCheatCode", cas);
		Assert.Contains("BatchFix_NoCCForSpellcastersBatchFix", cas);
		Assert.Contains("BatchFix_NoCCForVampiresBatchFix", cas);

		var toddler = menu.Single(x => x.Text == "BatchFix_ToddlerPresetPatchBugs").Submenu.Select(x => x.Text).ToArray();
		// Thirteen toddler preset modes, the first three in this exact order, and each key must
		// resolve to a string in Strings.
		Assert.Equal(13, toddler.Length);
		Assert.Equal(new[] { "BatchFix_ToddlerPresetPatchBugs_DisableUnfixed", "BatchFix_ToddlerPresetPatchBugs_UpdateAll", "BatchFix_ToddlerPresetPatchBugs_Head" }, toddler.Take(3));
		Assert.All(toddler, text => Assert.NotNull(Strings.ResourceManager.GetString(text)));
	}

	[Fact]
	public void BathtubFixGivesEachNewIKTargetTheSlotOfItsOwnBone()
	{
		// One IK target bone sits at (0.2, 0.5, 0.3) under the subroot; the fix is expected to add
		// _IKTarget_1 and _IKTarget_2.
		var rig = Rig(("transformBone", null, default), ("b__subroot__0", "transformBone", default), ("_IKTarget_0", "b__subroot__0", new(0.2f, 0.5f, 0.3f)));
		var tub = SavePackage(Path.Combine(mods, "tub.package"), Furniture(0x77, "object_bathtub_x", rig, new SlotResource(new ResourceKey(SlotResource.Type, 0, 0x51)), TagValue.Func_Bathtub));

		Assert.Contains("Fixed (1)", RunBatchFix(new FixIslandLivingBathtubs()));

		var bones = Saved<RigResource>(tub, RigResource.Type).Bones;
		var slots = Saved<SlotResource>(tub, SlotResource.Type).TargetSlots;
		foreach (var name in new[] { "_IKTarget_1", "_IKTarget_2" })
		{
			// The new bone's world position must match the translation of the slot whose NameHash
			// is the 32-bit FNV hash of the bone's name, within 1e-4.
			var bone = bones.Single(x => x.Name == name).AbsoluteTransform.Translation;
			var slot = slots.Single(x => x.NameHash == FNV.Hash32(name)).Transform.Translation;
			Assert.True(System.Numerics.Vector3.Distance(bone, slot) < 1e-4, $"{name}: slot at {slot}, bone at {bone}");
		}
	}

	/// <summary>
	/// Both Adult and Toddler flags are set, the combination the toddler preset fix deals with.
	/// </summary>
	static CASPreset ToddlerEnabledPreset(ulong instance, SimRegion region)
	{
		var preset = new CASPreset(new ResourceKey(CASPreset.Type, 0, instance)) { Region = region };
		preset.AgeGenderFlags.Adult = preset.AgeGenderFlags.Toddler = true;
		return preset;
	}

	static CASPreset[] Presets(string path)
	{
		using var package = new DBPFPackage(path);
		return package.FindAllByType(CASPreset.Type).Select(package.FetchResource<CASPreset>).ToArray();
	}

	[Fact]
	public void ToddlerPresetFixMakesTheToddlerCopyOfAPresetDisabledEarlierWhoseSculptsAreAllMapped()
	{
		// A preset without sculpts or modifiers: nothing needs disabling but the preset itself.
		var path = SavePackage(Path.Combine(mods, "preset.package"), ToddlerEnabledPreset(0x77, SimRegion.EYES));

		// The run with SimRegion.INVALID turns the preset's Toddler flag off and reports it as
		// disabled.
		Assert.Contains("Disabled (1)", RunBatchFix(new FixToddlerEnabledFacePresetsBatchFix(SimRegion.INVALID)));
		Assert.False(Assert.Single(Presets(path)).AgeGenderFlags.Toddler);
		// A second run, with the region cast from ushort.MaxValue, reports the earlier disabled
		// preset as fixed.
		Assert.Contains("Fixed (1)", RunBatchFix(new FixToddlerEnabledFacePresetsBatchFix((SimRegion)ushort.MaxValue)));

		// Exactly one preset ends up Toddler without Adult: the toddler copy made by the second
		// run.
		Assert.Single(Presets(path), x => x.AgeGenderFlags.Toddler && !x.AgeGenderFlags.Adult);
	}

	[Fact]
	public void ToddlerPresetFixForOneRegionLeavesThePresetsOfOtherRegionsForTheirOwnRun()
	{
		// Two toddler-enabled presets in one package, for EYES and NOSE.
		var path = SavePackage(Path.Combine(mods, "presets.package"), ToddlerEnabledPreset(0x77, SimRegion.EYES), ToddlerEnabledPreset(0x78, SimRegion.NOSE));

		Assert.Contains("Fixed (1)", RunBatchFix(new FixToddlerEnabledFacePresetsBatchFix(SimRegion.EYES)));
		// After the EYES run, the NOSE preset still has its Toddler flag, waiting for its own run.
		Assert.True(Presets(path).Single(x => x.Key.Instance == 0x78).AgeGenderFlags.Toddler);
		Assert.Contains("Fixed (1)", RunBatchFix(new FixToddlerEnabledFacePresetsBatchFix(SimRegion.NOSE)));

		// After both runs there is one toddler-only preset per region; the regions are sorted
		// before comparing.
		Assert.Equal(new[] { SimRegion.EYES, SimRegion.NOSE }, Presets(path).Where(x => x.AgeGenderFlags.Toddler && !x.AgeGenderFlags.Adult).Select(x => x.Region).Order());
	}

	[Fact]
	public void PetPatchFixAddsThePetSeatsToASofaRig()
	{
		// A sofa rig with three butt IK targets under transformBone.
		var rig = Rig(("transformBone", null, default), ("_IKtarget_butt_0", "transformBone", default), ("_IKtarget_butt_1", "transformBone", default), ("_IKtarget_butt_2", "transformBone", default));
		var sofa = SavePackage(Path.Combine(mods, "sofa.package"), Furniture(0x78, "object_sofa_Test", rig, new SlotResource(new ResourceKey(SlotResource.Type, 0, 0x51))));

		Assert.Contains("Fixed (1)", RunBatchFix(new FixPetPatchObjects()));

		var bones = Saved<RigResource>(sofa, RigResource.Type).Bones;
		Assert.Equal("b__subroot__3", bones.Single(x => x.Name == "_universalTransition_slot_3").Parent.Name);
		// Four original bones plus twenty added by the fix.
		Assert.Equal(4 + 20, bones.Count);
	}

	[Fact]
	public void PetPatchFixGivesEachSofaRigOfAPackageItsOwnPetSeats()
	{
		// Builds the same rig but with its own instance, so two rigs in one package have distinct
		// keys; each slot uses the matching instance.
		RigResource SofaRig(ulong instance)
		{
			var rig = Rig(("transformBone", null, default), ("_IKtarget_butt_0", "transformBone", default), ("_IKtarget_butt_1", "transformBone", default), ("_IKtarget_butt_2", "transformBone", default));
			// The rig's key is changed in place after it is built, before the package is saved.
			rig.Key.Instance = instance;
			return rig;
		}
		var sofas = SavePackage(Path.Combine(mods, "sofas.package"),
			Furniture(0x78, "object_sofa_One", SofaRig(0x51), new SlotResource(new ResourceKey(SlotResource.Type, 0, 0x51)))
			.Concat(Furniture(0x79, "object_sofa_Two", SofaRig(0x52), new SlotResource(new ResourceKey(SlotResource.Type, 0, 0x52)))).ToArray());

		// One package holds both sofas, so the summary counts one fixed package, not two rigs.
		Assert.Contains("Fixed (1)", RunBatchFix(new FixPetPatchObjects()));

		using var package = new DBPFPackage(sofas);
		foreach (var handle in package.FindAllByType(RigResource.Type))
		{
			var bones = package.FetchResource<RigResource>(handle).Bones;
			// Each rig gets its own b__subroot__3 under its own transformBone; with Parent?. a
			// missing parent gives a null name that fails the comparison instead of throwing.
			Assert.Equal("transformBone", bones.Single(x => x.Name == "b__subroot__3").Parent?.Name);
			Assert.Equal("b__subroot__3", bones.Single(x => x.Name == "_universalTransition_slot_3").Parent?.Name);
		}
	}

	[Fact]
	public void MonsterUnderBedFixTagsASingleBedWhoseTuningNameStartsWithBedAfterTheCreator()
	{
		// After the "creator:" prefix the tuning name starts with bed, and the catalog has the
		// single bed tag; the object has no rig or slot.
		var bed = SavePackage(Path.Combine(mods, "bed.package"), Furniture(0x79, "creator:bedSingle_01", null, null, TagValue.Func_SingleBed));

		Assert.Contains("Fixed (1)", RunBatchFix(new AddMonsterUnderSingleBeds()));

		Assert.True(Saved<ObjectCatalogResource>(bed, ObjectCatalogResource.Type).Common.HasTag(TagValue.Func_Bed_Valid_MonsterUnder_Target));
	}

	[Fact]
	public void NoDefaultFixClearsEveryDefaultFlagOfACustomPart()
	{
		// The part sets only DefaultForBodyType; the check afterwards covers the female and male
		// flags in PartFlags2 as well.
		var part = new CASPartResource(new ResourceKey(CASPartResource.Type, 0, 0x1234567801));
		part.PartFlags.DefaultForBodyType = true;
		var path = SavePackage(Path.Combine(mods, "default.package"), part);

		Assert.Contains("Fixed (1)", RunBatchFix(new NoDefaultForBodyTypeBatchFix()));

		var saved = Saved<CASPartResource>(path, CASPartResource.Type);
		Assert.False(saved.PartFlags.DefaultForBodyType || saved.PartFlags2.DefaultForBodyTypeFemale || saved.PartFlags2.DefaultForBodyTypeMale);
	}

	[Fact]
	public void BatchFixMovesAPackageItCannotReadToTheFailedFolder()
	{
		// Three bytes stored under the CAS part type inside a Hair subfolder.
		var broken = SavePackage(Path.Combine(mods, "Hair", "broken.package"), new BasicResource(new ResourceKey(CASPartResource.Type, 0, 1)) { Data = new byte[] { 1, 2, 3 } });

		// The summary names the package by its path relative to Mods.
		Assert.Contains("Unable to Fix (1):" + Environment.NewLine + Path.Combine("Hair", "broken.package"), RunBatchFix(new RestoreHumanityBatchFix()));

		// The package is moved, not copied: it is gone from Mods and sits under Failed in the
		// backup folder, keeping its Hair subfolder.
		Assert.False(File.Exists(broken));
		var failed = Assert.Single(Directory.GetFiles(Path.Combine(folder, "Backups"), "broken.package", SearchOption.AllDirectories));
		Assert.EndsWith(Path.Combine("Failed", "Hair", "broken.package"), failed);
	}

	[Fact]
	public void CheatConsoleRunsAKnownCodeAndRefusesAnUnknownOne()
	{
		// Two Mods packages hold the same type with instances 0x1234ABCD and 0x99; the find code
		// must report only the first.
		SavePackage(Path.Combine(mods, "holder.package"), new BasicResource(new ResourceKey(0x0333406C, 0, 0x1234ABCD)) { Data = new byte[] { 1 } });
		SavePackage(Path.Combine(mods, "other.package"), new BasicResource(new ResourceKey(0x0333406C, 0, 0x99)) { Data = new byte[] { 2 } });
		var (window, fake) = FakeWindow.Create();
		var document = new StudioDocumentModel(window);

		// The code and its argument are passed separately, the code with a trailing space.
		StudioCheatCodes.Process(document, "Resource.Find ", "0x1234ABCD");
		// A successful find shows one Alert containing the find tool's localized title and one
		// ShowInfo naming the matching package only.
		Assert.Contains(Localization.Get("menu_tools_cc_misc_find_resouce"), Assert.Single(fake.Texts("Alert")));
		var found = Assert.Single(fake.Texts("ShowInfo"));
		Assert.Contains("holder", found);
		Assert.DoesNotContain("other", found);

		// An unknown code shows the not-found text as the latest Alert and adds no second
		// ShowInfo.
		StudioCheatCodes.Process(document, "no.such.code");
		Assert.Equal(Strings.cheat_codes_error_cheat_code_not_found, fake.Texts("Alert").Last());
		Assert.Single(fake.Texts("ShowInfo"));
	}

	[Fact]
	public void SlotCheatCodesOnAPackageWithoutAnObjectLeaveItAsItIs()
	{
		// The slot codes need only an open package; this one holds no object.
		var path = SavePackage(Path.Combine(folder, "plain.package"), new BasicResource(new ResourceKey(0x0333406C, 0, 0x1234ABCD)) { Data = new byte[] { 1 } });
		var (window, fake) = FakeWindow.Create();
		using var document = new StudioDocumentModel(window) { Package = new DBPFPackage(path) };

		// Each slot code runs on a package that has no object; the entry count still being 1 shows
		// that none of them added or removed anything.
		foreach (var code in new[] { "slots.count", "slots.identity", "slots.optimize" })
			StudioCheatCodes.Process(document, code);

		Assert.Equal(1, document.Package.EntryCount);
	}

	/// <summary>
	/// Minimal merge dialog whose only member hands the fake window to the view model.
	/// </summary>
	class MergeDialog(IWindow window) : IPackageMergeDialog
	{
		public IWindow Window => window;
	}

	[Fact]
	public async Task MergedPackagesUnmergeIntoTheirOwnFiles()
	{
		// Two packages and a text file are in Mods; the merged file goes to the test folder.
		var a = SavePackage(Path.Combine(mods, "a.package"), new BasicResource(new ResourceKey(1, 0, 1)) { Data = new byte[] { 1, 2 } });
		var b = SavePackage(Path.Combine(mods, "b.package"), new BasicResource(new ResourceKey(1, 0, 2)) { Data = new byte[] { 3, 4, 5 } });
		File.WriteAllText(Path.Combine(mods, "notes.txt"), "not a package");
		var merged = Path.Combine(folder, "merged.package");
		var (window, fake) = FakeWindow.Create();
		// The merge's save dialog is answered with the merged file's path.
		fake.Pick("GetSaveFilepath", merged);

		var merge = new PackageMergeViewModel(new MergeDialog(window));
		// The list offered holds a twice and a text file; only a and b are kept, giving 2.
		merge.AddPackages(new[] { a, b, a, Path.Combine(mods, "notes.txt") });
		Assert.Equal(2, merge.Packages.Count);
		Assert.True(merge.CanMerge);
		var can_merge = new ConcurrentQueue<(bool Merging, bool CanMerge)>();
		// Records Merging and the command's CanExecute at every CanMerge change, from whatever
		// thread raises it.
		merge.PropertyChanged += (_, e) => { if (e.PropertyName == nameof(merge.CanMerge)) can_merge.Enqueue((merge.Merging, merge.MergeCommand.CanExecute(null))); };
		merge.MergeCommand.Execute(null);
		// Merging turns the merge command off, and the view is told so.
		Assert.Contains((true, false), can_merge);
		// Merging finishes in the background; the first Alert, ShowInfo or ShowException releases
		// Shown, waited for up to 30 seconds.
		Assert.True(await fake.Shown.WaitAsync(TimeSpan.FromSeconds(30)));
		// The finished text is formatted with 2 and 2 and followed by a CRLF, and it is the only
		// Alert.
		Assert.Equal(string.Format(Strings.tools_merge_finished + "\r\n", 2, 2), fake.Texts("Alert").Single());

		var (unmerge_window, unmerge_fake) = FakeWindow.Create();
		unmerge_fake.Pick("GetOpenFilepath", merged);
		// A second fake window answers the open dialog with the merged file.
		var unmerge = new PackageUnmergeViewModel(unmerge_window) { OutputPath = Path.Combine(folder, "out") };
		unmerge.SelectMergedPackageCommand.Execute(null);
		// The merged file's manifest lists both packages.
		Assert.Equal(2, unmerge.MergeUtility.Manifest.PackageCount);
		unmerge.UnmergeCommand.Execute(null);
		// Unmerge runs in the background; the loop polls up to 300 times every 100 ms, 30 seconds
		// in all, for the information file in the output's merged subfolder.
		for (int i = 0; i < 300 && !File.Exists(Path.Combine(folder, "out", "merged", "Un-merged package information.txt")); i++)
			await Task.Delay(100);

		// Each package is written back under its own name into a folder named after the merged
		// file.
		using var unmerged_a = new DBPFPackage(Path.Combine(folder, "out", "merged", "a.package"));
		using var unmerged_b = new DBPFPackage(Path.Combine(folder, "out", "merged", "b.package"));
		Assert.Equal(new byte[] { 1, 2 }, unmerged_a.FetchResource<BasicResource>(new ResourceKey(1, 0, 1)).Data);
		Assert.Equal(new byte[] { 3, 4, 5 }, unmerged_b.FetchResource<BasicResource>(unmerged_b.Entries.Single()).Data);
	}

	[Fact]
	public void UnmergeRefusesAPackageThatIsNotMerged()
	{
		var plain = SavePackage(Path.Combine(mods, "plain.package"), new BasicResource(new ResourceKey(1, 0, 1)) { Data = new byte[] { 1 } });
		var (window, fake) = FakeWindow.Create();
		fake.Pick("GetOpenFilepath", plain);
		var unmerge = new PackageUnmergeViewModel(window);
		unmerge.SelectMergedPackageCommand.Execute(null);
		// A package without a merge manifest is refused: no path is kept and the not-merged Alert
		// is the only one.
		Assert.Null(unmerge.MergedPackagePath);
		Assert.Equal(Strings.tools_unmerge_not_a_merged_package, fake.Texts("Alert").Single());
	}

	[Fact]
	public async Task StringTableLookupFindsTextOfTheLoadedTablesByWordAndLanguage()
	{
		// The studio mods folder is global, so it is pointed into the test folder and put back in
		// finally, with mods loaded again.
		var studio_mods = AppGlobals.StudioModsFolder;
		AppGlobals.StudioModsFolder = Path.Combine(folder, "Studio Mods");
		try
		{
			// The two tables differ only in the top byte of the instance, 0x00 and 0x07, which
			// sets the language each one is listed under.
			var english = new StringTable(new ResourceKey(StringTable.Type, 0x80000000, 0x0000_1234_5678_9ABCul)) { [0x11] = "Hello sunny world", [0x22] = "Goodbye" };
			var german = new StringTable(new ResourceKey(StringTable.Type, 0x80000000, 0x0700_1234_5678_9ABCul)) { [0x11] = "Hallo sonnige Welt" };
			SavePackage(Path.Combine(AppGlobals.StudioModsFolder, "strings.package"), english, german);
			// LoadMods reads the new folder, so the lookup sees both tables.
			AppModel.Instance.LoadMods();

			var lookup = new StringTableSearchViewModel(FakeWindow.Create().Window);
			var changed = new ConcurrentQueue<string>();
			lookup.PropertyChanged += (_, e) => changed.Enqueue(e.PropertyName);
			// Init loads the tables and raises a change for LanguageOptions; three options are
			// expected for the two tables.
			await lookup.Init();
			Assert.Equal(3, lookup.LanguageOptions.Count);
			Assert.Contains(nameof(lookup.LanguageOptions), changed);
			// Before Search runs, Filtered still shows all three strings. The search then ignores
			// case, extra spaces and word order, so "  SUNNY   hello " matches only "Hello sunny
			// world".
			lookup.SearchInput = "  SUNNY   hello ";
			Assert.Equal(3, lookup.Filtered.Count());
			lookup.SearchCommand.Execute(null);
			var found = Assert.Single(lookup.Filtered);
			Assert.Equal("00000011", found.KeyText);
			Assert.EndsWith("strings.package", found.Location);

			// A key typed as eight hex digits matches 0x11 in both languages; choosing the German
			// table's locale leaves only its text.
			lookup.SearchInput = "00000011";
			lookup.SearchCommand.Execute(null);
			Assert.Equal(2, lookup.Filtered.Count());
			lookup.SelectedLanguageOption = lookup.LanguageOptions.Single(x => x.Locale == german.Locale);
			Assert.Equal("Hallo sonnige Welt", Assert.Single(lookup.Filtered).Text);

			// One table that cannot be read fails the load, and the view is not left loading.
			SavePackage(Path.Combine(AppGlobals.StudioModsFolder, "broken.package"), new BasicResource(new ResourceKey(StringTable.Type, 0x80000000, 0x0000_0000_0000_0001ul)) { Data = new byte[] { 1, 2, 3 } });
			// One unreadable table in the mods makes Init throw, and IsBusy is false afterwards.
			AppModel.Instance.LoadMods();
			lookup = new StringTableSearchViewModel(FakeWindow.Create().Window);
			await Assert.ThrowsAnyAsync<Exception>(lookup.Init);
			// The view must not stay marked busy after the failed load.
			Assert.False(lookup.IsBusy);
		}
		finally
		{
			AppGlobals.StudioModsFolder = studio_mods;
			AppModel.Instance.LoadMods();
		}
	}

	[Fact]
	public void ColourPaletteIsSavedWithItsSwatchesAndLoadedAgain()
	{
		// The palettes path is global; it is pointed into the test folder and put back in finally.
		var palettes = AppGlobals.StudioPalettesPath;
		AppGlobals.StudioPalettesPath = Directory.CreateDirectory(Path.Combine(folder, "Palettes")).FullName;
		try
		{
			var (window, fake) = FakeWindow.Create();
			var manager = new ColorPaletteManagerViewModel(window);
			// A new manager with an empty folder starts with exactly one palette.
			var palette = Assert.Single(manager.Palettes);
			manager.AddSwatchCommand.Execute(null);
			palette.SelectedSwatch.ColorA = SolneNia.Data.IO.Core.Geometry.Color.FromArgb(unchecked((int)0xFFFF0000));
			Assert.True(palette.HasChanges);

			// A name with "/" is refused with one Alert, and no file is written.
			palette.Name = "Sea/Sky";
			manager.SavePaletteCommand.Execute(null);
			Assert.Single(fake.Texts("Alert"));
			Assert.Empty(Directory.GetFiles(AppGlobals.StudioPalettesPath));

			// An accepted name is saved as Sea.s4spalette in the palettes folder.
			palette.Name = "Sea";
			manager.SavePaletteCommand.Execute(null);
			Assert.True(File.Exists(Path.Combine(AppGlobals.StudioPalettesPath, "Sea.s4spalette")));
			// An unreadable palette file beside it does not stop the others from loading.
			File.WriteAllText(Path.Combine(AppGlobals.StudioPalettesPath, "Broken.s4spalette"), "not a palette");

			var reloaded = Assert.Single(new ColorPaletteManagerViewModel(window).Palettes);
			Assert.Equal("Sea", reloaded.Name);
			// ColorA reads back as the hex ARGB text FFFF0000, the value set from 0xFFFF0000
			// before saving.
			Assert.Equal("FFFF0000", Assert.Single(reloaded.Swatches).Model.ColorA);
		}
		finally
		{
			AppGlobals.StudioPalettesPath = palettes;
		}
	}

	// A 1x1 PNG image without any game properties.
	const string OnePixelPng = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==";

	[Fact]
	public void ScreenshotManagerKeepsCommentsAndMemoriesInTheImages()
	{
		// The images sit in a subfolder, so the manager has to look below ScreenshotPath to find
		// both.
		var shots = Directory.CreateDirectory(Path.Combine(folder, "Screenshots", "Holiday")).FullName;
		File.WriteAllBytes(Path.Combine(shots, "beach.png"), Convert.FromBase64String(OnePixelPng));
		File.WriteAllBytes(Path.Combine(shots, "hill.png"), Convert.FromBase64String(OnePixelPng));
		var (window, _) = FakeWindow.Create();

		var manager = new ScreenshotManagerViewModel(window) { ScreenshotPath = Path.Combine(folder, "Screenshots") };
		manager.InitializeScreenshots();
		Assert.Equal(2, manager.Screenshots.Count);
		var beach = manager.Screenshots[0];
		// The comment and the memory flag are written into the image files themselves, since a new
		// manager reads them back.
		beach.CommentText = "Sunny day";
		beach.ToggleMemory.Execute(null);
		manager.Screenshots[1].ToggleMemory.Execute(null);

		var again = new ScreenshotManagerViewModel(window) { ScreenshotPath = Path.Combine(folder, "Screenshots") };
		again.InitializeScreenshots();
		var commented = again.Screenshots.Single(x => x.CommentText == "Sunny day");
		Assert.True(commented.IsMemory);
		// Turning the memory on gives it the Happy type.
		Assert.Equal(MemoryUID.Happy, commented.Properties.type_id);
		// The two memories get ids 1 and 2; they are sorted before comparing.
		Assert.Equal(new[] { 1, 2 }, again.Screenshots.Select(x => x.Properties.memory_id).OrderBy(x => x));

		// Reloading the folder selects one of the reloaded screenshots.
		again.InitializeScreenshots();
		Assert.Contains(again.SelectedScreenshot, again.Screenshots);
	}

	/// <summary>
	/// Each tray item is written to 0x00000000!0x&lt;instance in 16 hex digits&gt;.trayitem with
	/// its type, name and timestamp.
	/// </summary>
	static void SaveTrayFile(string tray, string name, ExchangeItemTypes type, ulong instance, ulong timestamp)
	{
		var item = new TrayItemResource(new ResourceKey(TrayItemResource.Type, 0, instance)) { TrayMetadata = new TrayMetadata { type = type, name = name, item_timestamp = timestamp } };
		using var file = File.Create(Path.Combine(tray, $"0x00000000!0x{instance:x16}.trayitem"));
		item.Write(file);
	}

	[Fact]
	public void TrayManagerListsRoomsAndLotsNewestFirst()
	{
		var tray = Directory.CreateDirectory(Path.Combine(folder, "Tray")).FullName;
		// Timestamps 100, 200 and 300 set the order; the household with 300 is not expected in the
		// list.
		SaveTrayFile(tray, "Old lot", ExchangeItemTypes.EXCHANGE_BLUEPRINT, 1, 100);
		SaveTrayFile(tray, "New room", ExchangeItemTypes.EXCHANGE_ROOM, 2, 200);
		SaveTrayFile(tray, "Household without its template", ExchangeItemTypes.EXCHANGE_HOUSEHOLD, 3, 300);
		File.WriteAllText(Path.Combine(tray, "readme.txt"), "not tray content");

		var library = new MyLibraryVM(FakeWindow.Create().Window);
		library.LoadTray();
		// Only the room and the lot are listed, newest first by timestamp: 200 before 100; the
		// household and the text file are left out.
		Assert.Equal(new[] { "New room", "Old lot" }, library.TrayItems.Select(x => x.Name));
	}

	[Fact]
	public async Task CustomContentManagerShowsTheModsTreeAndFollowsTheFolder()
	{
		// A Hair folder with one package, a loose package, a __MACOSX folder and a text file named
		// as a package.
		SavePackage(Path.Combine(mods, "Hair", "long hair.package"), new BasicResource(new ResourceKey(1, 0, 0x51)) { Data = new byte[] { 5 } });
		SavePackage(Path.Combine(mods, "sofa.package"), new BasicResource(new ResourceKey(1, 0, 0x52)) { Data = new byte[] { 6 } });
		Directory.CreateDirectory(Path.Combine(mods, "__MACOSX"));
		File.WriteAllText(Path.Combine(mods, "broken.package"), "not a package");
		var (window, fake) = FakeWindow.Create();

		// The manager builds its tree from the Mods folder straight away in its constructor.
		using var manager = new ModManagerViewModel(AppModel.Instance.GlobalFiles, mods, window);
		Assert.Equal(new[] { "Hair", "sofa" }, manager.Children.Select(x => x.Name).OrderBy(x => x));
		// The unreadable package is reported once through ShowException with a
		// PackageLoadException, and the __MACOSX folder is not shown.
		Assert.IsType<PackageLoadException>(Assert.Single(fake.Calls, c => c.Method == "ShowException").Args[0]);
		// GlobalSource indexes the packages in the tree, here the hair package's instance 0x51.
		Assert.NotNull(manager.GlobalSource.Find(1, 0, 0x51));
		// The filter matches package names regardless of case, and the Hair folder stays because
		// it holds a match.
		manager.Filter = "LONG";
		Assert.Equal("Hair", Assert.Single(manager.Children).Name);
		manager.Filter = null;

		// A package saved after it was left and chosen again is what the shared source finds.
		var sofa = (ModPackageViewModel)manager.Children.Single(x => x.Name == "sofa");
		// Selecting sofa, leaving it and selecting it again before saving checks that the package
		// found after the save is the one just written.
		manager.SelectedItem = sofa;
		manager.SelectedItem = null;
		manager.SelectedItem = sofa;
		sofa.Package.Add(new BasicResource(new ResourceKey(1, 0, 0x55)) { Data = new byte[] { 9 } });
		sofa.SavePackage.Execute(null);
		// The saved resource 0x55 is what GlobalSource finds, with its byte 9.
		Assert.Equal(new byte[] { 9 }, manager.GlobalSource.Find(1, 0, 0x55)?.Data<BasicResource>().Data);
		manager.SelectedItem = null;

		// The lamp package is written outside Mods and then moved in, so a complete file appears
		// there at once.
		SavePackage(Path.Combine(folder, "lamp.package"), new BasicResource(new ResourceKey(1, 0, 0x53)) { Data = new byte[] { 7 } });
		File.Move(Path.Combine(folder, "lamp.package"), Path.Combine(mods, "lamp.package"));
		File.Delete(Path.Combine(mods, "sofa.package"));
		// Reads the tree under fake.Ui, so no invoked action is halfway through changing it.
		string[] Names()
		{
			lock (fake.Ui)
				return manager.Children.Select(x => x.Name).OrderBy(x => x).ToArray();
		}
		// Polls up to 100 times every 100 ms until lamp sorts last, then expects sofa gone as
		// well.
		for (int i = 0; i < 100 && Names().Last() != "lamp"; i++)
			await Task.Delay(100);
		Assert.Equal(new[] { "Hair", "lamp" }, Names());
	}

	[Fact]
	public async Task CustomContentManagerAddsAPackageCreatedThreeFoldersDown()
	{
		// The three nested folders exist before the manager opens, so its tree already holds Hair,
		// Long and Curly with nothing in them.
		string deep = Directory.CreateDirectory(Path.Combine(mods, "Hair", "Long", "Curly")).FullName;
		var (window, fake) = FakeWindow.Create();
		using var manager = new ModManagerViewModel(AppModel.Instance.GlobalFiles, mods, window);
		// Each Single checks that the level holds exactly one folder.
		var curly = manager.Children.Single().Children.Single().Children.Single();

		SavePackage(Path.Combine(folder, "braid.package"), new BasicResource(new ResourceKey(1, 0, 0x54)) { Data = new byte[] { 8 } });
		// Moving the finished file in three folders down makes it appear as one event.
		File.Move(Path.Combine(folder, "braid.package"), Path.Combine(deep, "braid.package"));
		bool Shown()
		{
			lock (fake.Ui)
				return curly.Children.Any();
		}
		// Polls up to 50 times every 100 ms for the new package to show under Curly.
		for (int i = 0; i < 50 && !Shown(); i++)
			await Task.Delay(100);
		Assert.Equal("braid", Assert.Single(curly.Children).Name);
	}

	[Fact]
	public async Task CustomContentManagerSelectsThePreviousPackageWhenTheSelectedLastOneIsDeleted()
	{
		SavePackage(Path.Combine(mods, "chair.package"), new BasicResource(new ResourceKey(1, 0, 0x71)) { Data = new byte[] { 1 } });
		SavePackage(Path.Combine(mods, "table.package"), new BasicResource(new ResourceKey(1, 0, 0x72)) { Data = new byte[] { 2 } });
		var (window, fake) = FakeWindow.Create();
		using var manager = new ModManagerViewModel(AppModel.Instance.GlobalFiles, mods, window);
		// The last child is selected before its file is deleted.
		var (first, last) = (manager.Children.First(), manager.Children.Last());
		manager.SelectedItem = last;

		File.Delete(last.Path);
		// Returns last until the tree has shrunk to one child, so the loop waits for the removal
		// before it reads the selection.
		ICCTreeNode Selected()
		{
			lock (fake.Ui)
				return manager.Children.Count() == 1 ? manager.SelectedItem : last;
		}
		// Polls up to 100 times every 100 ms.
		for (int i = 0; i < 100 && Selected() == last; i++)
			await Task.Delay(100);
		Assert.Same(first, Selected());
	}

	[Fact]
	public async Task CustomContentManagerShowsAMergedPackageWithThePackagesInIt()
	{
		var lamp = SavePackage(Path.Combine(folder, "lamp.package"), new BasicResource(new ResourceKey(1, 0, 0x61)) { Data = new byte[] { 1 } });
		var sofa = SavePackage(Path.Combine(folder, "sofa.package"), new BasicResource(new ResourceKey(1, 0, 0x62)) { Data = new byte[] { 2 } });
		// Two packages are merged straight into Mods with PackageMergeUtility, without a view
		// model.
		var merge = new PackageMergeUtility(Path.Combine(mods, "merged.package"));
		foreach (var path in new[] { lamp, sofa })
			using (var package = new DBPFPackage(path))
				merge.AddPackage(merge.Manifest.Root, package);
		// Defragment runs before the merged package is disposed, which closes its file so the
		// manager can read it.
		merge.Defragment();
		merge.Package.Dispose();

		var (window, fake) = FakeWindow.Create();
		using var manager = new ModManagerViewModel(AppModel.Instance.GlobalFiles, mods, window);
		// The merged file is one node in the tree, with one child for each package packed into it,
		// in the order added.
		var merged = Assert.Single(manager.Children);
		Assert.Equal(new[] { "lamp", "sofa" }, merged.Children.Select(x => x.Name));
		Assert.NotNull(manager.GlobalSource.Find(1, 0, 0x61));
		((ModPackageViewModel)merged.Children.First()).DeletePackage.Execute(null);
		// Deleting a packed package first asks to confirm with its name, then removes its
		// resources from GlobalSource and from the merged file on disk, leaving sofa.
		Assert.Null(manager.GlobalSource.Find(1, 0, 0x61));
		Assert.Contains("lamp", Assert.Single(fake.Texts("Confirm")));
		Assert.Equal("sofa", Assert.Single(merged.Children).Name);
		using (var saved = new DBPFPackage(Path.Combine(mods, "merged.package")))
		{
			Assert.Equal("sofa", Assert.Single(saved.Manifest.EnumeratePackages()).Name);
			Assert.DoesNotContain(saved.Entries, x => x.Instance == 0x61);
		}

		Assert.NotNull(manager.GlobalSource.Find(1, 0, 0x62));
		// Deleting the merged file itself empties the tree and drops sofa's resources as well;
		// Shown here is polled until the tree is empty.
		File.Delete(Path.Combine(mods, "merged.package"));
		bool Shown()
		{
			lock (fake.Ui)
				return manager.Children.Any();
		}
		for (int i = 0; i < 100 && Shown(); i++)
			await Task.Delay(100);
		Assert.Null(manager.GlobalSource.Find(1, 0, 0x62));
	}

	[Fact]
	public void MergedPackageRecordsItsPackagesAndKeepsAResourceSharedWithADeletedOne()
	{
		var lamp = SavePackage(Path.Combine(folder, "lamp.package"), new BasicResource(new ResourceKey(1, 0, 0x61)) { Data = new byte[] { 1 } });
		// Both packages hold key 1/0/0x61 with the same bytes; sofa also has 0x62.
		var sofa = SavePackage(Path.Combine(folder, "sofa.package"), new BasicResource(new ResourceKey(1, 0, 0x61)) { Data = new byte[] { 1 } }, new BasicResource(new ResourceKey(1, 0, 0x62)) { Data = new byte[] { 2 } });
		var path = Path.Combine(folder, "merged.package");
		var merge = new PackageMergeUtility(path);
		foreach (var source in new[] { lamp, sofa })
			using (var package = new DBPFPackage(source))
				merge.AddPackage(merge.Manifest.Root, package);
		merge.Package.Dispose();
		using (var saved = new DBPFPackage(path))
			Assert.Equal(new[] { "lamp", "sofa" }, saved.Manifest.EnumeratePackages().Select(x => x.Name));

		merge = new PackageMergeUtility(path);
		// Deleting lamp must keep 0x61, which sofa still lists among its two resources.
		merge.DeletePackage(merge.Manifest.EnumeratePackages().First(x => x.Name == "lamp"));
		merge.Package.Dispose();
		using (var saved = new DBPFPackage(path))
		{
			// The remaining manifest entry, sofa, still lists 2 resources.
			Assert.Equal(2, Assert.Single(saved.Manifest.EnumeratePackages()).Resources.Count);
			Assert.Contains(saved.Entries, x => x.Instance == 0x61);
		}
	}

	[Fact]
	public void StringTableMergeKeepsTheTextOfEachLanguage()
	{
		var source = Directory.CreateDirectory(Path.Combine(folder, "Strings")).FullName;
		// One package holds two languages of a table; a second, in a subfolder, holds another
		// table, so the merge has to search the folder below its top level.
		SavePackage(Path.Combine(source, "a.package"),
			new StringTable(new ResourceKey(StringTable.Type, 0x80000000, 0x0000_1234_5678_9ABCul)) { [0x11] = "Hello" },
			new StringTable(new ResourceKey(StringTable.Type, 0x80000000, 0x0800_1234_5678_9ABCul)) { [0x11] = "Hallo" });
		SavePackage(Path.Combine(source, "More", "b.package"), new StringTable(new ResourceKey(StringTable.Type, 0x80000000, 0x0000_1234_5678_9ABDul)) { [0x22] = "Bye" });
		var (window, fake) = FakeWindow.Create();
		// The folder dialog answers with the source folder and the save dialog with the output
		// file.
		fake.Pick("GetFolderPath", source);
		fake.Pick("GetSaveFilepath", Path.Combine(folder, "strings.package"));
		// The merge code runs with those answers; only the Win32Exception is ignored.
		try { StudioCheatCodes.Process(new StudioDocumentModel(window), "strings.merge"); }
		// Showing the written file afterwards needs a desktop's file browser.
		catch (System.ComponentModel.Win32Exception) { }

		using var merged = new DBPFPackage(Path.Combine(folder, "strings.package"));
		// Tables are keyed by the language code taken from their instances.
		var tables = merged.FindAllByType(StringTable.Type).Select(merged.FetchResource<StringTable>).ToDictionary(x => StringTableManager.GetLanguageCode(x.Key.Instance));
		Assert.Equal("Hello", tables[StringTableLocale.ENG_US][0x11]);
		Assert.Equal("Hallo", tables[StringTableLocale.GER_DE][0x11]);
		Assert.Equal("Bye", tables[StringTableLocale.ENG_US][0x22]);
		using var original = new DBPFPackage(Path.Combine(source, "a.package"));
		// The merge moves the tables out of the source packages: a.package holds none afterwards.
		Assert.Empty(original.FindAllByType(StringTable.Type));
	}

	[Fact]
	public void CruiserListsTheIndexedGameResourcesOfTheTickedTypes()
	{
		using var cruiser = new CruiserViewModel(FakeWindow.Create().Window, AppModel.Instance.GlobalFiles);
		Assert.Empty(cruiser.Resources);
		// Nothing is listed until a type is ticked; ticking object definitions lists the fixture's
		// two objects.
		cruiser.Types.Single(x => x.Type?.TypeId == ObjectDefinitionResource.Type).Selected = true;
		Assert.Equal(new ulong[] { 0x123456789ABCDEF7, 0x123456789ABCDEF8 }, cruiser.Resources.Select(x => x.Key.Instance).OrderBy(x => x));
		Assert.All(cruiser.Resources, x => Assert.Equal(ObjectDefinitionResource.Type, x.Key.Type));

		// Filtering by the instance written as 0x-prefixed hex finds one item, whose data is read
		// as an ObjectDefinitionResource.
		cruiser.Filter = "0x123456789ABCDEF8";
		var found = Assert.Single(cruiser.Filtered);
		Assert.Equal("object_mirror_wall", Assert.IsType<ObjectDefinitionResource>(found.Data).Tuning);

		// When the types change, the pictures of the items shown before are let go of.
		cruiser.Filter = null;
		cruiser.Types.Single(x => x.Type?.TypeId == DSTImageResource.Type).Selected = true;
		// With object definitions and images ticked, the icon is the one item with a thumbnail.
		var icon = Assert.Single(cruiser.ThumbnailResources);
		var image = icon.Image;
		Assert.NotNull(image);
		cruiser.Types.Single(x => x.Type?.TypeId == ObjectDefinitionResource.Type).Selected = false;
		Assert.Single(cruiser.ThumbnailResources);
		// After the definitions are unticked, the same item is still listed but holds a different
		// image object.
		Assert.NotSame(image, icon.Image);
	}

	[Fact]
	public async Task CruiserExportsTheSelectedGameResourcesIntoTheChosenFolder()
	{
		var (window, fake) = FakeWindow.Create();
		var output = Directory.CreateDirectory(Path.Combine(folder, "Cruised")).FullName;
		// The save dialog answers with a path inside the output folder, where the exported files
		// are expected.
		fake.Pick("GetSaveFilepath", Path.Combine(output, "Export"));
		var show = Settings.Default.ShowFileInExplorer;
		// Showing the written files needs a desktop's file browser.
		Settings.Default.ShowFileInExplorer = false;
		// ShowFileInExplorer is restored in finally even if the export fails.
		try
		{
			using var cruiser = new CruiserViewModel(window, AppModel.Instance.GlobalFiles);
			cruiser.Types.Single(x => x.Type?.TypeId == ObjectDefinitionResource.Type).Selected = true;
			// Both resources are selected, and one of them is also set as the single selected
			// resource.
			cruiser.SelectedResources = cruiser.Resources.ToArray();
			cruiser.SelectedResource = cruiser.SelectedResources.First();
			cruiser.ExportResourceBatchCommand.Execute(null);
			// The export runs in the background; the loop polls up to 100 times every 100 ms for
			// two files.
			for (int i = 0; i < 100 && Directory.GetFiles(output).Length < 2; i++)
				await Task.Delay(100);
		}
		finally { Settings.Default.ShowFileInExplorer = show; }

		var files = Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(x => x).ToArray();
		// File names are type!group!instance in hex with the class name as extension; the second
		// sorted file is the wall mirror.
		Assert.Equal(new[] { "C0DB5AE7!00000000!123456789ABCDEF7.ObjectDefinitionResource", "C0DB5AE7!00000000!123456789ABCDEF8.ObjectDefinitionResource" }, files);
		using var exported = File.OpenRead(Path.Combine(output, files[1]));
		var definition = new ObjectDefinitionResource(new ResourceKey(ObjectDefinitionResource.Type, 0, 0x123456789ABCDEF8));
		definition.Read(exported);
		Assert.Equal("object_mirror_wall", definition.Tuning);
	}

	[Fact]
	public async Task CruiserAddsTheSelectedGameResourcesToTheOpenPackage()
	{
		var (window, fake) = FakeWindow.Create();
		var path = SavePackage(Path.Combine(folder, "mine.package"), new BasicResource(new ResourceKey(1, 0, 1)) { Data = new byte[] { 1 } });
		// The tool reaches the open package through the home window, so the fake answers the
		// ViewModel getter with this document and is set as HomeWindow until finally.
		var document = new MainWindowViewModel { Document = new StudioDocumentModel(window) { Package = new DBPFPackage(path) } };
		fake.Answers["get_ViewModel"] = _ => document;
		var home = AppModel.Instance.HomeWindow;
		AppModel.Instance.HomeWindow = window;
		try
		{
			using var cruiser = new CruiserViewModel(window, AppModel.Instance.GlobalFiles);
			cruiser.Types.Single(x => x.Type?.TypeId == ObjectDefinitionResource.Type).Selected = true;
			cruiser.SelectedResources = cruiser.Resources.Where(x => x.Key.Instance == 0x123456789ABCDEF8).ToArray();
			cruiser.AddToPackageCommand.Execute(null);
			// Polls up to 100 times every 100 ms until the open package holds a second entry.
			for (int i = 0; i < 100 && document.Document.Package.Entries.Count() < 2; i++)
				await Task.Delay(100);
		}
		finally { AppModel.Instance.HomeWindow = home; }

		// Reading the file again shows the copied definition was saved to disk too.
		Assert.Equal("object_mirror_wall", Definition(path).Tuning);
	}

	[Fact]
	public void TuningExtractWritesTheChosenInstanceWithItsSharedNodesMerged()
	{
		var (window, fake) = FakeWindow.Create();
		var output = Path.Combine(folder, "Extracted");
		fake.Pick("GetFolderPath", output);

		// EA naming names files by key, and no subfolders puts them straight into the output
		// folder.
		var extract = new TuningExportViewModel(window, AppModel.Instance.GameFileTable.TuningItems, AppModel.Instance.GameFileTable)
		{
			UseSubfolders = false,
			UseEANaming = true,
		};
		// DisplayName is the class and the instance name.
		Assert.Equal(new[] { "buff/buff_Happy", "buff/buff_Sad" }, extract.Items.Select(x => x.DisplayName));
		extract.Filter = "sad";
		Assert.Equal("buff_Sad", Assert.Single(extract.Filtered).Name);
		// Filtering by the 16-digit hex instance 0000000000003039, which is 12345, picks
		// buff_Happy.
		extract.Filter = "0000000000003039";
		extract.SelectedItems.Add(Assert.Single(extract.Filtered));
		try { extract.ExportCommand.Execute(null); }
		// Showing the written file afterwards needs a desktop's file browser.
		catch (System.ComponentModel.Win32Exception) { }

		var file = Assert.Single(Directory.GetFiles(output));
		// The file name starts with group and instance in hex; the rest of the name is not
		// checked.
		Assert.StartsWith("0x00000000!0x0000000000003039.0x", Path.GetFileName(file));
		var xml = System.Xml.Linq.XElement.Parse(File.ReadAllText(file));
		// The written buff_Happy holds the shared list merged in under the name mood, with its
		// text "happy".
		Assert.Equal("buff_Happy", xml.Attribute("n").Value);
		var mood = Assert.Single(xml.Elements("L"));
		Assert.Equal("mood", mood.Attribute("n").Value);
		Assert.Equal("happy", mood.Element("T").Value);
	}

	[Fact]
	public void PackageExportedToItsContentsFolderIsImportedBackWithTheEditedFiles()
	{
		var path = SavePackage(Path.Combine(folder, "project.package"), new BasicResource(new ResourceKey(0x12345678, 0, 0x42)) { Data = new byte[] { 1, 2, 3 } });
		var (window, fake) = FakeWindow.Create();
		using var document = new StudioDocumentModel(window) { Package = new DBPFPackage(path) };

		// Import before any export has no content folder to read and shows the export-first Alert.
		new ImportPackageCommand().Run(document);
		Assert.Equal(Strings.tools_package_import_error_export_first, fake.Texts("Alert").Single());

		// Export writes one file per resource into the warehouse's content folder.
		new ExportPackageCommand().Run(document);
		var exported = Assert.Single(Directory.GetFiles(document.Warehouse.ContentFolder));
		File.WriteAllBytes(exported, new byte[] { 9, 8 });
		// The exported file is overwritten, and a copy with instance 0x43 in its name is added
		// beside it.
		File.WriteAllBytes(Path.Combine(document.Warehouse.ContentFolder, Path.GetFileName(exported).Replace("0000000000000042", "0000000000000043")), new byte[] { 7 });
		new ImportPackageCommand().Run(document);

		// Import updates the open package with the edited bytes.
		Assert.Equal(new byte[] { 9, 8 }, document.Package.FetchResource<BasicResource>(new ResourceKey(0x12345678, 0, 0x42)).Data);
		using var saved = new DBPFPackage(path);
		// The new resource 0x43 is in the file on disk as well, so import also saves.
		Assert.Equal(new byte[] { 7 }, saved.FetchResource<BasicResource>(new ResourceKey(0x12345678, 0, 0x43)).Data);
	}

	[Fact]
	public void PackageCompareWritesEachResourceNumberedWithinItsType()
	{
		var path = SavePackage(Path.Combine(folder, "compare.package"), MirrorObject(1, "object_mirror", 0x3A64).Concat(MirrorObject(2, "object_mirror_wall", 0x8EE8)).ToArray());
		var (window, _) = FakeWindow.Create();
		using var document = new StudioDocumentModel(window) { Package = new DBPFPackage(path) };

		// package.compare writes one file per resource into the content folder.
		StudioCheatCodes.Process(document, "package.compare");
		var files = Directory.GetFiles(document.Warehouse.ContentFolder).Select(Path.GetFileNameWithoutExtension).OrderBy(x => x).ToArray();
		// Each name is the type part before the last underscore, then a counter.
		var types = files.Select(x => x[..x.LastIndexOf('_')]).Distinct().ToArray();
		Assert.Equal(2, types.Length);
		// The counter starts at 1 within each type; two objects of two types each give four files.
		Assert.Equal(new[] { types[0] + "_1", types[0] + "_2", types[1] + "_1", types[1] + "_2" }, files);
	}

	[Fact]
	public void ObjectTuningListNamesTheTuningOfEveryGameObject()
	{
		var (window, fake) = FakeWindow.Create();
		StudioCheatCodes.Process(new StudioDocumentModel(window), "objects.list_tunings");
		// The list is one JSON array shown through ShowInfo.
		var list = Newtonsoft.Json.Linq.JArray.Parse(Assert.Single(fake.Texts("ShowInfo")));
		Assert.Equal(new[] { "object_mirror", "object_mirror_wall" }, list.Select(x => (string)x["Tuning"]).OrderBy(x => x));
		// The wall mirror's TuningID is 0x8EE8, as the fixture set it.
		Assert.Contains(list, x => (string)x["Tuning"] == "object_mirror_wall" && (ulong)x["TuningID"] == 0x8EE8);
	}

	[Fact]
	public void EffectListNamesTheGameEffectsInOrder()
	{
		var (window, fake) = FakeWindow.Create();
		StudioCheatCodes.Process(new StudioDocumentModel(window), "list.vfx");
		// The names come out sorted, though written sparkle first, each followed by a newline.
		Assert.Equal("fx_smoke" + Environment.NewLine + "fx_sparkle" + Environment.NewLine, Assert.Single(fake.Texts("ShowInfo")));
	}

	[Fact]
	public async Task AnimationListNamesTheGameClipsByPackage()
	{
		var (window, fake) = FakeWindow.Create();
		// The list is built in the background.
		StudioCheatCodes.Process(new StudioDocumentModel(window), "list.animations");
		// Polls up to 300 times every 100 ms for the ShowInfo.
		for (int i = 0; i < 300 && !fake.Texts("ShowInfo").Any(); i++)
			await Task.Delay(100);
		var list = Assert.Single(fake.Texts("ShowInfo"));
		// The first line is the package's path relative to the install, in brackets, followed by
		// the clip name and a blank line.
		Assert.Equal(new[] { "[" + Path.Combine(Path.DirectorySeparatorChar + "Data", "Client", "ClientFullBuild0.package") + "]", "a_wave", "" }, list.Split(Environment.NewLine)[..3]);
	}

	[Fact]
	public void IconListShowsTheTuningIconsFoundInTheGameFiles()
	{
		var (window, fake) = FakeWindow.Create();
		var page = Path.Combine(folder, "icons.html");
		// The save dialog answers with the HTML page path; the tool needs the fake as HomeWindow,
		// restored in finally.
		fake.Pick("GetSaveFilepath", page);
		var home = AppModel.Instance.HomeWindow;
		AppModel.Instance.HomeWindow = window;
		try { StudioCheatCodes.Process(new StudioDocumentModel(window), "list.icons"); }
		finally { AppModel.Instance.HomeWindow = home; }
		var html = File.ReadAllText(page);
		// Only buff_happy has an image in the game package, so buff_sad is left out of the page.
		Assert.Contains("<span>buff_happy</span>", html);
		Assert.DoesNotContain("buff_sad", html);
	}

	[Fact]
	public void SoundListNamesTheSoundsOfTheGameClipsAndTheirFiles()
	{
		// The cached audio configuration file is deleted first, so the list is built from the game
		// files.
		File.Delete(Path.Combine(AppGlobals.StudioCacheFolder, "AudioConfiguration.json"));
		var (window, fake) = FakeWindow.Create();
		StudioCheatCodes.Process(new StudioDocumentModel(window), "list.sounds");
		// Blank lines are dropped; exactly one line remains.
		var line = Assert.Single(Assert.Single(fake.Texts("ShowInfo")).Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
		var instance = FNV.Hash64("wave_sound").ToString("X16");
		// The line starts with the instance as 16 hex digits, then the sound's name and instance,
		// and ends with the package path.
		Assert.StartsWith($"{instance}\t wave_sound:{instance}\t\t", line);
		Assert.EndsWith(Path.Combine("Data", "Client", "ClientFullBuild0.package"), line);
	}
}
