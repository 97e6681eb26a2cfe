/*
 * Builds tray files, save games and mod packages in a temporary documents folder, then reads them
 * back through the program's resource classes or runs batch fixes over them. Each test points
 * Settings.Default.SimsDocumentsPath at its folder, so the library and the fix runner find the
 * Tray, saves and Mods subfolders the helpers wrote there. The fix-running helper swaps a fake
 * window in as the home window for the run and puts the old one back afterwards. Tests that write
 * a mod or save first and only then run a fix rely on that order, since the fix reads the files
 * from disk.
 */
using EA.Draneto.Network;
using EA.Draneto.Persistence;
using SolneNia.Data;
using SolneNia.Data.IO;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels.Tools.MyLibrary;
using SolneNia.UI.Cheats.Batch;
using Xunit;
using ObjectData = EA.Draneto.Persistence.ObjectData;
using GeneticData = EA.Draneto.Persistence.GeneticData;
using ResourceKey = SolneNia.Data.IO.Core.ResourceKey;
using OutfitData = EA.Draneto.Persistence.OutfitData;

namespace SolneNia.Tests;

/// <summary>
/// Tray files (as the tray manager reads them from the game's Tray folder) and save-file resources.
/// </summary>
// Tests that set Settings.Default share this collection, so they don't run side by side.
[Collection(nameof(Settings))]
public class TrayTests : IDisposable
{
	/// <summary>
	/// xUnit makes a new class instance for each test, so every test starts with its own empty
	/// folder.
	/// </summary>
	readonly string documents = Directory.CreateTempSubdirectory("traytest").FullName;

	/// <summary>
	/// The recursive delete also removes the Tray, saves, Mods and Backups subfolders the tests
	/// created inside it.
	/// </summary>
	public void Dispose() => Directory.Delete(documents, true);

	/// <summary>
	/// Only the type and name vary. The fixed id, creator and timestamp are the exact values the
	/// read-back test compares against.
	/// </summary>
	static TrayItemResource TrayItem(ExchangeItemTypes type, string name) => new()
	{
		TrayMetadata = new TrayMetadata { id = 0x1234, type = type, name = name, creator_name = "Maker", item_timestamp = 77 }
	};

	/// <summary>
	/// File.Create replaces any file already at the path. The using closes the stream before a test
	/// or the program opens the file again.
	/// </summary>
	static void WriteFile(string path, PackedResource resource)
	{
		using var stream = File.Create(path);
		resource.Write(stream);
	}

	/// <summary>The household "Pleasant" (Mary and Daniel) in the Tray folder of the documents folder.</summary>
	internal static string WriteHousehold(string documents)
	{
		// CreateDirectory returns the existing folder if it is already there, so a test can add
		// more tray files next to this household.
		string tray = Directory.CreateDirectory(Path.Combine(documents, "Tray")).FullName;
		var household = new HouseholdTemplateResource { FamilyData = new FamilyData { family_account = new AccountFamilyData { familyname = "Pleasant" } } };
		household.FamilyData.family_account.sim.Add(new SimData { sim_id = 1, first_name = "Mary" });
		household.FamilyData.family_account.sim.Add(new SimData { sim_id = 2, first_name = "Daniel" });
		// Both files share the stem 0x00000000!0x0000000000000abc and differ only in extension.
		// The test that uses this household expects the pair to show as one item carrying both
		// sims.
		WriteFile(Path.Combine(tray, "0x00000000!0x0000000000000abc.householdbinary"), household);
		WriteFile(Path.Combine(tray, "0x00000000!0x0000000000000abc.trayitem"), TrayItem(ExchangeItemTypes.EXCHANGE_HOUSEHOLD, "Pleasant"));
		return tray;
	}

	[Fact]
	public void HouseholdInTheTrayFolderShowsBothSims()
	{
		string tray = WriteHousehold(documents);
		// A tray item of a type the library doesn't show is left out.
		WriteFile(Path.Combine(tray, "0x00000000!0x0000000000000def.trayitem"), TrayItem(ExchangeItemTypes.EXCHANGE_INVALIDTYPE, "Other"));
		// The program makes its working folders (AppModel) before it reads the settings.
		_ = AppModel.Instance;
		// This must be set before LoadTray, which takes the Tray folder from this path.
		Settings.Default.SimsDocumentsPath = documents;

		var library = new MyLibraryVM(null);
		library.LoadTray();

		// Assert.Single passes only if the item written with EXCHANGE_INVALIDTYPE was skipped.
		var item = Assert.Single(library.TrayItems);
		Assert.Equal("Pleasant", item.Name);
		// The expected order, Mary then Daniel, is the order the sims were added to the household.
		Assert.Equal(new[] { "Mary", "Daniel" }, item.Sims.Select(x => x.Sim.first_name));
		Assert.Equal(new ulong[] { 1, 2 }, item.Sims.Select(x => x.Sim.sim_id));
	}

	[Fact]
	public void TrayItemReadBackKeepsHeaderAndMetadata()
	{
		var written = TrayItem(ExchangeItemTypes.EXCHANGE_HOUSEHOLD, "Pleasant");
		var household = new TrayHouseholdMetadata { family_size = 2 };
		household.sim_data.Add(new TraySimMetadata { first_name = "Mary" });
		written.TrayMetadata.metadata = new TrayMetadata.SpecificData { hh_metadata = household };
		var stream = new MemoryStream();
		written.Write(stream);
		// The header's second Int32 is the length of the message after it.
		Assert.Equal(stream.Length - 8, BitConverter.ToInt32(stream.ToArray(), 4));

		// A fresh resource is used so that any value it reports must have come from the stream.
		var read = new TrayItemResource();
		// Write leaves the position at the end. Without rewinding, Read would start past the data.
		stream.Position = 0;
		read.Read(stream);
		var metadata = read.TrayMetadata;
		// Comparing tuples checks all five metadata fields at once. The ul suffixes make the
		// literals ulong, so the element types match.
		Assert.Equal((0x1234ul, ExchangeItemTypes.EXCHANGE_HOUSEHOLD, "Pleasant", "Maker", 77ul),
			(metadata.id, metadata.type, metadata.name, metadata.creator_name, metadata.item_timestamp));
		Assert.Equal(2u, metadata.metadata.hh_metadata.family_size);
		Assert.Equal("Mary", Assert.Single(metadata.metadata.hh_metadata.sim_data).first_name);
	}

	// A save game in the game's saves folder holding these resources.
	string SaveGame(params PackedResource[] resources)
	{
		// Every call uses the same slot file name, so each test builds exactly one save.
		var path = Path.Combine(Directory.CreateDirectory(Path.Combine(documents, "saves")).FullName, "Slot_00000001.save");
		var save = new DBPFPackage(path);
		foreach (var resource in resources)
			save.Add(resource);
		save.Save();
		return path;
	}

	static ZoneObjectDataResource Zone(params ObjectData[] objects)
	{
		// The key's instance 5 and zone_id 5 are set to the same zone.
		var zone = new ZoneObjectDataResource(new ResourceKey(ZoneObjectDataResource.Type, 0, 5)) { ZoneObjectData = new ZoneObjectData { zone_id = 5 } };
		var list = new ObjectList();
		list.objects.AddRange(objects);
		zone.ZoneObjectData.objects.Add(list);
		return zone;
	}

	static T Saved<T>(string path, uint type) where T : class, IPackedResource, new()
	{
		var save = new DBPFPackage(path);
		// Fails unless the package holds exactly one resource of the type. This also shows that a
		// fix added no duplicate.
		return save.FetchResource<T>(Assert.Single(save.FindAllByType(type)));
	}

	// Runs the batch fix over the Mods folder and the saves, as its menu item does in the main
	// window with no package open.
	void RunBatchFix(BatchResourceEditor fix)
	{
		_ = AppModel.Instance;
		Settings.Default.SimsDocumentsPath = documents;
		var (window, fake) = FakeWindow.Create();
		fake.Answers["get_ViewModel"] = _ => new MainWindowViewModel();
		var home = AppModel.Instance.HomeWindow;
		AppModel.Instance.HomeWindow = window;
		// The backup folder sits under the temp folder, so backups the fix makes are deleted with
		// it.
		try { new BatchFixRunner(window) { Editor = fix, BackupFolder = Path.Combine(documents, "Backups") }.RunCommand.Execute(null); }
		finally { AppModel.Instance.HomeWindow = home; }
	}

	string Mod(params PackedResource[] resources)
	{
		// Like the save helper, this uses one fixed file name, mod.package, so a test has one mod.
		var path = Path.Combine(Directory.CreateDirectory(Path.Combine(documents, "Mods")).FullName, "mod.package");
		var mod = new DBPFPackage(path);
		foreach (var resource in resources)
			mod.Add(resource);
		mod.Save();
		return path;
	}

	[Fact]
	public void ZoneObjectsSavedInASaveGameReadBack()
	{
		// Only the first object gets a position. The second one checks that objects without one
		// still read back.
		var path = SaveGame(Zone(new ObjectData { object_id = 10, guid = 0xABCDEF, position = new LotCoord { x = 1.5f, y = 2, z = 3 } }, new ObjectData { object_id = 11, guid = 0x123456 }));

		var read = Saved<ZoneObjectDataResource>(path, ZoneObjectDataResource.Type).ZoneObjectData;
		Assert.Equal(5ul, read.zone_id);
		var objects = Assert.Single(read.objects).objects;
		Assert.Equal(new ulong[] { 0xABCDEF, 0x123456 }, objects.Select(x => x.guid));
		Assert.Equal((1.5f, 2f, 3f), (objects[0].position.x, objects[0].position.y, objects[0].position.z));
	}

	[Fact]
	public void ChairFixPointsTheSavedChairsAtTheInstanceTheModHoldsNow()
	{
		// The mod's chair is back at its long instance; the save still places it by the short one
		// that the 32-bit renumbering gave it.
		const ulong long_instance = 0x1234567890ABCDEF;
		// This is the low 32 bits of the long instance: 0x1234567890ABCDEF & 0xFFFFFFFF =
		// 0x90ABCDEF.
		const uint short_instance = 0x90ABCDEF;
		// Mod writes the file, and opening it again gives a package that the history record can be
		// logged into.
		var mod = new DBPFPackage(Mod(new ObjectCatalogResource(new ResourceKey(ObjectCatalogResource.Type, 0, long_instance))));
		var history = new RenumberChairs32BitMarch2021PatchBug.HistoryData();
		history.Records.Add(new() { ShortInstance = short_instance, LongInstance = long_instance });
		// The record links short 0x90ABCDEF to the long instance. Saving the mod puts it on disk,
		// where the save fix looks it up.
		BatchFixRunner.LogBatchFixToPackage(new RenumberChairs32BitMarch2021PatchBug(), mod, history);
		mod.Save();
		var path = SaveGame(Zone(new ObjectData { object_id = 10, guid = short_instance }, new ObjectData { object_id = 11, guid = 0x123456 }));

		RunBatchFix(new FixChairsMarch2021SaveGame());

		// Only the object placed by the short instance changes. The object with guid 0x123456 has
		// no record and keeps its value.
		Assert.Equal(new ulong[] { long_instance, 0x123456 }, Assert.Single(Saved<ZoneObjectDataResource>(path, ZoneObjectDataResource.Type).ZoneObjectData.objects).objects.Select(x => x.guid));
	}

	static byte[] Face(params ulong[] sculpts)
	{
		var stream = new MemoryStream();
		// Serializes with protobuf a facial blob that holds only the given sculpt ids, in the form
		// the sims store in facial_attr and sculpts_and_mods_attr.
		ProtoBuf.Serializer.Serialize(stream, new BlobSimFacialCustomizationData { sculpts = sculpts });
		return stream.ToArray();
	}

	/// <summary>
	/// When the deserialized sculpts field is null, an empty array is returned so Assert.Empty and
	/// sequence comparisons still work.
	/// </summary>
	static ulong[] Sculpts(byte[] face) => ProtoBuf.Serializer.Deserialize<BlobSimFacialCustomizationData>(new MemoryStream(face)).sculpts ?? new ulong[0];

	[Fact]
	public void ToddlerPresetFixTakesTheSculptsOfAdultOnlyPresetsOffSavedToddlers()
	{
		// A preset for adults and toddlers with a sculpt can't be split, so it becomes adult-only
		// and saved toddlers lose its sculpt.
		var preset = new CASPreset(new ResourceKey(CASPreset.Type, 0, 0x77));
		// Adult and toddler set on the same preset, together with a sculpt, is the case the fix
		// turns adult-only.
		preset.AgeGenderFlags.Adult = preset.AgeGenderFlags.Toddler = true;
		preset.Sculpts.Add(new CASPreset.Sculpt { Instance = 0x5C });
		Mod(preset);
		// 0x5C appears in both blobs and 0x5D only in facial_attr. The fix is expected to drop
		// 0x5C from both and keep 0x5D.
		var toddler = new SimData { sim_id = 1, age = new AgeGenderFlags(0) { Toddler = true }.Value, facial_attr = Face(0x5C, 0x5D), genetic_data = new GeneticData { sculpts_and_mods_attr = Face(0x5C) } };
		var save = new SaveGameDataResource(new ResourceKey(SaveGameDataResource.Type, 0, 1)) { SaveGameData = new SaveGameData() };
		save.SaveGameData.sims.Add(toddler);
		var path = SaveGame(save);

		RunBatchFix(new ToddlerPresetRemap2024BatchFix());

		var sim = Assert.Single(Saved<SaveGameDataResource>(path, SaveGameDataResource.Type).SaveGameData.sims);
		Assert.Equal(new ulong[] { 0x5D }, Sculpts(sim.facial_attr));
		Assert.Empty(Sculpts(sim.genetic_data.sculpts_and_mods_attr));
	}

	[Fact]
	public void SaveFixForDisabledToddlerSculptsRecordsWhatItRemovesAlsoInASaveWithHistory()
	{
		// The preset fix disabled sculpt 0x5C; the save holds the history of an earlier fix.
		var mod = new DBPFPackage(Mod());
		// The logged record says the preset fix disabled sculpt 0x5C. The save fix reads it from
		// the mod.
		BatchFixRunner.LogBatchFixToPackage(new FixToddlerEnabledFacePresetsBatchFix(SimRegion.INVALID), mod, new FixToddlerEnabledFacePresetsBatchFix.ToddlerSculptModDisableData { Sculpts = { 0x5C } });
		mod.Save();
		var toddler = new SimData { sim_id = 1, extended_species = (uint)Species.Human, age = new AgeGenderFlags(0) { Toddler = true }.Value, facial_attr = Face(0x5C, 0x5D) };
		var save = new SaveGameDataResource(new ResourceKey(SaveGameDataResource.Type, 0, 1)) { SaveGameData = new SaveGameData() };
		save.SaveGameData.sims.Add(toddler);
		// The save already holds a history resource. The later asserts expect the new record to be
		// added to it and no second history resource to be created.
		var path = SaveGame(save, new BatchFixHistoryResource(1));

		RunBatchFix(new UpdateSaveGamesForFixedToddlerEnabledFacePresetsBatchFix());

		Assert.Equal(new ulong[] { 0x5D }, Sculpts(Assert.Single(Saved<SaveGameDataResource>(path, SaveGameDataResource.Type).SaveGameData.sims).facial_attr));
		var record = Assert.Single(Saved<BatchFixHistoryResource>(path, BatchFixHistoryResource.Type).History.Records);
		// BatchFixData is JSON. It is expected to name one sim with one removed sculpt, 0x5C.
		var removed = SolneNia.Data.IO.Json.BRADATOJson.DeserializeObject<UpdateSaveGamesForFixedToddlerEnabledFacePresetsBatchFix.ToddlerSculptModSaveGameRemovalData>(record.BatchFixData);
		Assert.Equal(0x5Cul, Assert.Single(Assert.Single(removed.SimRemovalInfoList).Sculpts).Id);
	}

	[Fact]
	public void SaveFixGivesSavedToddlersTheToddlerSculptOfAnAdultOne()
	{
		var map = new AgeGenderMapResource(new ResourceKey(AgeGenderMapResource.Type, 0, 1));
		// The adult set holds 0x5A and the toddler set for the same species holds 0x5B. The fix
		// maps the first to the second.
		map.GetSet(new AgeGenderFlags(0) { Adult = true }, Species.Human, true).Instances.Add(new() { Instance = 0x5A });
		map.GetSet(new AgeGenderFlags(0) { Toddler = true }, Species.Human, true).Instances.Add(new() { Instance = 0x5B });
		Mod(map);
		var toddler = new SimData { sim_id = 1, extended_species = (uint)Species.Human, age = new AgeGenderFlags(0) { Toddler = true }.Value, facial_attr = Face(0x5A, 0x5D) };
		var save = new SaveGameDataResource(new ResourceKey(SaveGameDataResource.Type, 0, 1)) { SaveGameData = new SaveGameData() };
		save.SaveGameData.sims.Add(toddler);
		var path = SaveGame(save);

		RunBatchFix(new UpdateSaveGamesForFixedToddlerEnabledFacePresetsBatchFix());

		// 0x5A is replaced by 0x5B in its place. 0x5D has no mapping and is kept after it.
		Assert.Equal(new ulong[] { 0x5B, 0x5D }, Sculpts(Assert.Single(Saved<SaveGameDataResource>(path, SaveGameDataResource.Type).SaveGameData.sims).facial_attr));
	}

	[Fact]
	public void SavedSimInfoKeepsTheOutfitPartsOfASimWithoutColorShiftsAndWritesEachOccultFormAlsoOneWithoutSculpts()
	{
		_ = AppModel.Instance;
		var sim = new SimData { sim_id = 1, first_name = "Mary", physique = "0.5,0,0,0,0,0,0,0,", facial_attr = Face(0x5C), skin_tone = 77, outfits = new OutfitList(),
			genetic_data = new GeneticData { physique = "0,0,0,0,", sculpts_and_mods_attr = Face(0x5D), parts_list = new PartDataList() },
			attributes = new PersistableSimInfoAttributes { trait_tracker = new PersistableTraitTracker { trait_ids = new ulong[] { 3 } }, occult_tracker = new PersistableOccultTracker() } };
		// An outfit saved without color shifts.
		sim.outfits.outfits.Add(new OutfitData { category = 1, body_types_list = new BodyTypesList { body_types = new uint[] { 5, 6 } }, parts = new IdList { ids = new ulong[] { 0x11, 0x22 } } });
		// An occult form with empty sculpt blobs and skin tone 88. The test expects it in its own
		// file, Mary!Alien.siminfo, found below by that skin tone.
		sim.attributes.occult_tracker.occult_sim_infos.Add(new PersistableOccultTracker.OccultSimData { occult_type = 2, physique = "1,0,0,0,0,0,0,0", facial_attributes = Face(), skin_tone = 88, outfits = new OutfitList(),
			genetic_data = new GeneticData { physique = "0,0,0,0", sculpts_and_mods_attr = Face(), parts_list = new PartDataList() } });
		var (window, fake) = FakeWindow.Create();
		// The fake window answers the save-file dialog with this path, so no dialog is shown.
		fake.Pick("GetSaveFilepath", Path.Combine(documents, "Mary.siminfo"));

		// The command ends by showing the file, which needs a file browser.
		Record.Exception(() => new SimGalleryVM(window, new PackageResourceProvider(new DBPFPackage()), sim).SaveSimInfo.Execute(null));

		// Reads a written .siminfo file back from the temp folder by name.
		SimInfoResource Read(string name)
		{
			var info = new SimInfoResource();
			using var stream = File.OpenRead(Path.Combine(documents, name));
			info.Read(stream);
			return info;
		}
		// One outfit category with one outfit is expected. Its parts come from ids 0x11 and 0x22,
		// in that order, even with no color shifts saved.
		var parts = Assert.Single(Assert.Single(Read("Mary.siminfo").Outfits).Outfits).PartDataList;
		Assert.Equal(new ulong[] { 0x11, 0x22 }, parts.Select(x => x.PartKey.Instance));
		Assert.Equal(88ul, Read("Mary!Alien.siminfo").SkinTone);

		// The instance follows the built-in names: age letter, gender letter, first and last name.
		sim.first_name = "Geeta";
		// FromSavedSim is called directly here, with no command or dialog, only to check the name
		// it builds.
		sim.last_name = "Rayosa";
		sim.age = new AgeGenderFlags(0) { Elder = true }.Value;
		sim.gender = new AgeGenderFlags(0) { Female = true }.Value;
		Assert.Equal("efGeetaRayosa", SimInfoResource.FromSavedSim(sim).DisplayName);
	}
}
