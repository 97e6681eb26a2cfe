/*
 * Drives the AppKit front end through the same calls a click makes: packages are opened as
 * documents through NSDocumentController, and controls are found with MacProgram's Outlet and
 * clicked, with MainThread.RunPending running the work they queue. The fields capture global
 * settings when each test instance is made, and Dispose restores them, reloads mods and deletes
 * the folder. Clip and Clips write clip packages; Game writes a mods package plus a SQLite game
 * file table of metadata rows; ObjectWithAQuad writes an object with a single four-vertex mesh and
 * a two-bone rig. Save dialogs are answered through the NSSavePanel.Answers queue.
 */
using AppKit;
using BRADATO;
using Foundation;
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.ViewModels.Animation;
using SolneNia.ViewModels.BuildBuy;
using SceneKit;
using Xunit;
using static SolneNia.Tests.MacProgram;

namespace SolneNia.Tests;

// The Mac front end's 3D previews, animation windows and the home window's clone sheet, on the Apple
// stand-in, with packages the tests make, opened as the program opens them.
public class MacAnimationTests : IDisposable
{
	/// <summary>
	/// Read before any test changes the globals, so Dispose can put back what was there.
	/// </summary>
	readonly string folder = Directory.CreateTempSubdirectory("solnenia-mac-animation-").FullName;
	readonly string studio_mods = AppGlobals.StudioModsFolder;
	readonly string files = Sims4FileTable.ConnectionString;
	readonly Sims4FileTable table = AppModel.Instance.GameFileTable;
	readonly string creator = AppModel.Instance.Settings.CreatorName;
	readonly string build_type = AppModel.Instance.Settings.UIState.LastSelectedBuildType;

	/// <summary>
	/// Mods are loaded again after the folder is restored, so none from the test folder stay loaded
	/// once it is deleted.
	/// </summary>
	public void Dispose()
	{
		(AppGlobals.StudioModsFolder, Sims4FileTable.ConnectionString, AppModel.Instance.GameFileTable) = (studio_mods, files, table);
		(AppModel.Instance.Settings.CreatorName, AppModel.Instance.Settings.UIState.LastSelectedBuildType) = (creator, build_type);
		AppModel.Instance.LoadMods();
		Directory.Delete(folder, true);
	}

	// The package opened in its document window, its studio's tab selected as a click does.
	static NSWindow Open(string path)
	{
		// Start from MacProgram runs before any document or window work.
		Start();
		var document = (Document)NSDocumentController.SharedDocumentController.OpenDocument(NSUrl.FromFilename(path), true, out _);
		var window = document.WindowControllers.Single().Window;
		var tabs = window.ContentView.EnumerateSubviews().OfType<NSTabView>().First();
		// The document window has a single controller; the Studio tab is chosen by its view
		// controller's Title.
		tabs.Select(tabs.Items.Single(x => x.ViewController.Title == "Studio"));
		return window;
	}

	// The studio's tab of that identifier, selected as a click does.
	static void Tab(NSViewController studio, string identifier)
	{
		// Tab identifiers are compared as strings.
		var tabs = Outlet<NSTabView>(studio, "tab_view");
		tabs.Select(tabs.Items.Single(x => x.Identifier.ToString() == identifier));
	}

	static ClipResource Clip(string name)
	{
		// The name sets the resource name, the inner name and the instance (its FNV.Hash64), so
		// each named clip gets its own key.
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
		// With no pose names the package stays a plain clip package.
		if (poses.Length > 0)
		{
			// Made over the still open package, so the Save below also writes the pose pack; names
			// are assigned by index, so no more than two may be given.
			var pack = new AnimationPackCustomContent(S4SCLIWindow.Instance, new CompositeResourceProvider(), package);
			pack.AddPosePack.Execute(null);
			for (int i = 0; i < poses.Length; i++)
				pack.Animations[i].PackName = poses[i];
		}
		package.Save();
		return path;
	}

	// The game's side: the resources in the mods, the rows in a game file table of the test's own.
	void Game(IPackedResource[] resources, params ContentMetadata[] rows)
	{
		// Mods come from a folder under the test folder, loaded before the file table is replaced.
		AppGlobals.StudioModsFolder = Directory.CreateDirectory(Path.Combine(folder, "mods")).FullName;
		using (var mod = new DBPFPackage(Path.Combine(AppGlobals.StudioModsFolder, "game.package")))
		{
			foreach (var resource in resources)
				mod.Add(resource);
			mod.Save();
		}
		AppModel.Instance.LoadMods();
		Sims4FileTable.ConnectionString = Path.Combine(folder, "files.sqlite");
		AppModel.Instance.GameFileTable = new Sims4FileTable();
		// Each row is stamped with CurrentMetadataVersion before InsertAll writes it to
		// files.sqlite.
		foreach (var row in rows)
			row.MetadataVersion = row.CurrentMetadataVersion();
		using (var db = AppModel.Instance.GameFileTable.CreateConnection())
			db.InsertAll(rows);
	}

	// One clip in the game.
	ClipResource GameClip()
	{
		var clip = Clip("a_game_sit");
		// Metadata holds the instance as long, so the 64-bit key is cast.
		Game(new[] { clip }, new ClipContentMetadata { Instance = (long)clip.Key.Instance, Name = clip.ClipName });
		return clip;
	}

	[Fact]
	public void TheClipPackWindowListsThePackagesClips()
	{
		// The pose names given to Clips are what the list's rows show.
		var window = Open(Clips("Wave", "Bow"));

		var studio = window.ContentViewController.FindChildViewController<ClipPackViewController>();
		var editor = studio.FindChildViewController<ClipPackEditorViewController>();
		var list = editor.View.EnumerateSubviews().OfType<NSTableView>().Single();
		var rows = Enumerable.Range(0, (int)list.RowCount).Select(row => (ClipPackTableItemView)list.GetView(0, row, false));
		// Each row's first non-empty text field is the pose name shown.
		Assert.Equal(new[] { "Wave", "Bow" }, rows.Select(x => x.EnumerateSubviews().OfType<NSTextField>().Select(f => f.StringValue).First(s => s != "")));
		// Studio and editor share one view model, so an edit in the list reaches the studio.
		Assert.Same(studio.ViewModel, editor.ViewModel);
	}

	[Fact]
	public void AClipDraggedDownInTheClipPackListLandsWhereItIsDropped()
	{
		var path = Path.Combine(folder, "three.package");
		using (var package = new DBPFPackage(path))
		{
			foreach (var name in new[] { "a_wave", "a_bow", "a_nod" })
				package.Add(Clip(name));
			var pack = new AnimationPackCustomContent(S4SCLIWindow.Instance, new CompositeResourceProvider(), package);
			pack.AddPosePack.Execute(null);
			package.Save();
		}
		var window = Open(path);
		var editor = window.ContentViewController.FindChildViewController<ClipPackViewController>().FindChildViewController<ClipPackEditorViewController>();
		var list = Outlet<NSTableView>(editor, "ClipTableView");

		// The first row dragged to the gap between the second and the third.
		var source = (NSTableViewDataSource)list.WeakDataSource;
		var pasteboard = new NSPasteboard();
		source.WriteRows(list, NSIndexSet.FromIndex(0), pasteboard);
		source.AcceptDrop(list, new NSDraggingInfo { DraggingPasteboard = pasteboard }, 2, NSTableViewDropOperation.Above);

		// With wave, bow, nod, taking wave out leaves bow, nod, and the gap before the old row 2
		// is now index 1, so wave lands second.
		Assert.Equal(new[] { "a_bow", "a_wave", "a_nod" }, editor.ViewModel.Animations.Select(x => x.Name));
	}

	[Fact]
	public void AGameClipPickedInTheClipOverrideStudiosExtractorIsExported()
	{
		var clip = GameClip();
		var window = Open(Clips());
		var studio = window.ContentViewController.FindChildViewController<ClipOverrrideEditorViewController>();
		var mode = Outlet<NSSegmentedControl>(studio, "ClipExportModeControl");
		// The segment is chosen first and the click runs the control's action with it.
		mode.SelectedSegment = 1;
		mode.PerformClick(null);

		// The export button opens the extractor as a sheet on the document window, whose list
		// shows the game clip.
		Outlet<NSButton>(studio, "ClipExportButton").PerformClick(null);
		var extractor = Assert.IsType<ExportEAClipViewController>(window.AttachedSheet.ContentViewController);
		var list = Outlet<NSTableView>(extractor, "ClipTableView");
		Assert.Equal("a_game_sit", ((NSTableCellView)list.GetView(0, 0, false)).TextField.StringValue);
		list.SelectRow(0, false);
		// The queued path answers the save panel; RunPending runs the export and closes the sheet.
		NSSavePanel.Answers.Enqueue(Path.Combine(folder, "sit.clip"));
		Outlet<NSButton>(extractor, "ExportButton").PerformClick(null);
		MainThread.RunPending();

		Assert.Null(window.AttachedSheet);
		// The written file is read back as a clip to check it is the game's.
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
		// Any sheet already open is closed, so the checks below see only the one the click opens.
		home.AttachedSheet?.Close();

		// The animation create button opens the game clip picker; row 0 is the single game clip.
		Outlet<NSButton>(home.ContentViewController, "button_create_animation").PerformClick(null);
		MainThread.RunPending();
		var picker = Assert.IsType<EAClipOverrideCloneViewController>(home.AttachedSheet.ContentViewController);
		Outlet<NSTableView>(picker, "ClipTableView").SelectRow(0, false);
		NSSavePanel.Answers.Enqueue(Path.Combine(folder, "project.package"));
		Outlet<NSButton>(picker, "NextButton").PerformClick(null);
		MainThread.RunPending();

		var window = NSApplication.SharedApplication.Windows.Single(x => x.ContentViewController is StudioDocumentViewController);
		var studio = window.ContentViewController.FindChildViewController<ClipOverrrideEditorViewController>();
		// The new project's clip must keep the game clip's instance.
		Assert.Equal(new[] { clip.Key.Instance }, studio.ViewModel.Animations.Select(x => x.Clip.Key.Instance));
	}

	// Create for a build item shows the clone sheet with the picker's filters; Next ends it only with an
	// item selected, then clones the item into a new package and opens its studio; Cancel clones nothing.
	[Fact]
	public void AGameFloorPickedInTheCloneSheetOnTheHomeWindowIsClonedAndOpensInItsStudio()
	{
		// One game floor of instance 0x1000, listed in the file table.
		Game(new[] { new FloorResource(new ResourceKey(FloorResource.Type, 0, 0x1000)) }, new FloorContentMetadata { Instance = 0x1000, PrototypeId = "1000", CatalogFlags = 0x80 });
		Start();
		AppModel.Instance.Settings.CreatorName = "creator";
		var home = (NSWindow)AppModel.Instance.HomeWindow;
		home.AttachedSheet?.Close();
		// Clicks the build create button and returns the sheet it opens; it is used again for the
		// cancel pass.
		CloneThumbnailListViewController Create()
		{
			Outlet<NSButton>(home.ContentViewController, "button_create_build").PerformClick(null);
			MainThread.RunPending();
			return Assert.IsType<CloneThumbnailListViewController>(home.AttachedSheet.ContentViewController);
		}
		var sheet = Create();
		var filters = Outlet<NSCollectionView>(sheet.AssetPickerFilterViewController, "filter_collection_view");
		var types = Outlet<NSPopUpButton>(Assert.IsType<BuildAssetPickerTypeCollectionViewItem>(filters.GetItem(NSIndexPath.FromItemSection(0, 0))), "value");
		// The type filter is set to the index of FloorPrototype among the picker's item types,
		// then clicked so the items list updates.
		types.SelectItem(((BuildAssetPickerViewModel)sheet.ViewModel).ItemTypes.Cast<CatalogItemClassFilter>().ToList().FindIndex(x => x.Value == typeof(FloorPrototype)));
		types.PerformClick(null);
		var items = Outlet<NSCollectionView>(sheet.AssetPickerItemViewController, "thumbnail_collection_view");
		Assert.Equal(0x1000ul, ((SimsCatalogCollectionViewItem)items.GetItem(NSIndexPath.FromItemSection(0, 0))).Item.Instance);

		Outlet<NSButton>(sheet, "button_next").PerformClick(null);
		// Next with no item selected leaves the sheet open.
		Assert.Same(sheet, home.AttachedSheet?.ContentViewController);
		items.ClickItem(NSIndexPath.FromItemSection(0, 0));
		NSSavePanel.Answers.Enqueue(Path.Combine(folder, "floor.package"));
		Outlet<NSButton>(sheet, "button_next").PerformClick(null);
		MainThread.RunPending();

		var window = NSApplication.SharedApplication.Windows.Single(x => x.ContentViewController is StudioDocumentViewController);
		Assert.NotNull(window.ContentViewController.FindChildViewController<FloorStudioViewController>());
		using (var cloned = new DBPFPackage(Path.Combine(folder, "floor.package")))
			Assert.NotEqual(0x1000ul, cloned.FindAllByType(FloorResource.Type).Single().Instance);

		// Cancel pass: an item is picked and a path queued, then Cancel closes the sheet with the
		// path still in the queue, so no save panel was shown and nothing was cloned.
		sheet = Create();
		Outlet<NSCollectionView>(sheet.AssetPickerItemViewController, "thumbnail_collection_view").ClickItem(NSIndexPath.FromItemSection(0, 0));
		NSSavePanel.Answers.Enqueue(Path.Combine(folder, "cancelled.package"));
		Outlet<NSButton>(sheet, "button_cancel").PerformClick(null);
		MainThread.RunPending();
		Assert.Null(home.AttachedSheet);
		Assert.Equal(Path.Combine(folder, "cancelled.package"), NSSavePanel.Answers.Dequeue());
	}

	// The home window's clone options, clicked: CAS Override clones a game CAS part through Create and the
	// clone sheet keeping its instance; each other group's button sets the option its identifier names.
	[Fact]
	public void TheCloneOptionsClickedOnTheHomeWindowAreTheOptionsAGameCASPartIsClonedWith()
	{
		var part = new CASPartResource(new ResourceKey(CASPartResource.Type, 0, 0x7000));
		part.Read(new MemoryStream(CasTests.CasPart("yfTop_Test")));
		// The prototype id is written as hex text, as the table's rows hold it.
		Game(new IPackedResource[] { part }, new CASContentMetadata { Instance = 0x7000, Species = Species.Human, PrototypeId = part.PrototypeId.ToString("X") });
		Start();
		AppModel.Instance.Settings.CreatorName = "creator";
		var home = (NSWindow)AppModel.Instance.HomeWindow;
		home.AttachedSheet?.Close();
		// One click on each option group's button; the asserts check what each sets in the home
		// view model.
		foreach (var option in new[] { "checkbox_cas_override", "checkbox_build_add_swatches", "checkbox_object_override", "checkbox_animation_clip_pack" })
			Outlet<NSButton>(home.ContentViewController, option).PerformClick(null);
		var options = AppModel.Instance.HomeWindow.ViewModel;
		Assert.Equal(CloneRenumberOption.Override, options.CAS.SelectedOption);
		Assert.Equal(CloneRenumberOption.AddSwatch, options.Build.SelectedType);
		Assert.True(options.Objects.OverrideSelected);
		Assert.Equal(AnimationProjectOption.ClipPack, options.Animation.SelectedOption);

		// Because CAS Override is on, the clone below keeps the part's instance 0x7000.
		Outlet<NSButton>(home.ContentViewController, "button_create_cas").PerformClick(null);
		MainThread.RunPending();
		var sheet = Assert.IsType<CloneThumbnailListViewController>(home.AttachedSheet.ContentViewController);
		Outlet<NSCollectionView>(sheet.AssetPickerItemViewController, "thumbnail_collection_view").ClickItem(NSIndexPath.FromItemSection(0, 0));
		NSSavePanel.Answers.Enqueue(Path.Combine(folder, "cas.package"));
		Outlet<NSButton>(sheet, "button_next").PerformClick(null);
		MainThread.RunPending();
		using var cloned = new DBPFPackage(Path.Combine(folder, "cas.package"));
		Assert.Equal(0x7000ul, cloned.FindAllByType(CASPartResource.Type).Single().Instance);
	}

	// Tools > Browse Game Content > Object, then CAS: the game's item picked in the browser is cloned into
	// the package that its studio previews and the browser's Warehouse lists.
	[Fact]
	public void AGameItemPickedInTheGameContentBrowserShowsItsStudioPreviewAndTheClonesWarehouse()
	{
		var chair = MacStudioTests.Object(0x1000, "objectChair_Blue");
		var part = new CASPartResource(new ResourceKey(CASPartResource.Type, 0, 0x7000));
		part.Read(new MemoryStream(CasTests.CasPart("yfTop_Test")));
		Game(chair.Append(part).ToArray(),
			new ObjectContentMetadata { Instance = 0x1000, CatalogFlags = 128, Price = 1, PrototypeId = ((ObjectCatalogResource)chair[0]).PrototypeId.ToString("X16") },
			new CASContentMetadata { Instance = 0x7000, Species = Species.Human, PrototypeId = part.PrototypeId.ToString("X") });
		Start();

		// Each menu opens a browser window, taken as the last window, and its first thumbnail is
		// picked.
		foreach (var (menu, type) in new[] { ("menu_browse_game_content_object", ObjectCatalogResource.Type), ("menu_browse_game_content_cas", CASPartResource.Type) })
		{
			var item = NSApplication.SharedApplication.Menu.EnumerateSubMenus().Single(x => x.Identifier == menu);
			item.Menu.PerformActionForItem(item.Menu.IndexOf(item));
			MainThread.RunPending();
			var browser = (GameContentBrowserViewController)NSApplication.SharedApplication.Windows.Last().ContentViewController;
			Outlet<NSCollectionView>(browser.AssetPickerItemViewController, "thumbnail_collection_view").ClickItem(NSIndexPath.FromItemSection(0, 0));
			// The picker takes a choice after a pause: its Warehouse comes last.
			SpinWait.SpinUntil(() => { MainThread.RunPending(); return browser.ViewModel.Warehouse != null; }, 10000);

			var studio = browser.StudioViewController;
			// The preview's view model is the studio's, and the studio's view sits inside the
			// preview_container outlet.
			Assert.Same(browser.ViewModel.Preview, studio.ViewModel);
			Assert.Same(Outlet<NSView>(browser, "preview_container"), ((NSViewController)studio).View.Superview);
			Assert.Same(browser.ViewModel.Warehouse, browser.WarehouseViewController.ViewModel);
			// The Warehouse lists the cloned package, which must hold a resource of the browsed
			// type.
			Assert.Contains(browser.WarehouseViewController.ViewModel.Resources, x => x.Key.Type == type);
		}
	}

	// An object whose level of detail has one mesh: a quad of four vertices (positions as three
	// floats) and two triangles, its buffers and material stored in the level of detail; and its
	// rig of a root bone and a slot bone, with the rig's (empty) slots. The mesh's material is a
	// definition ("definition"), none ("none"), or a definition whose texture is a terrain
	// texture that no package holds ("terrain").
	string ObjectWithAQuad(string material = "definition")
	{
		// Everything goes into one package, with the object definition joining model, rig and slot
		// by key.
		var path = Path.Combine(folder, "object.package");
		using var package = new DBPFPackage(path);
		var lod = new ModelLOD(new ResourceKey(ModelLOD.Type, 0, 0x3000)) { Version = 0x206, Meshes = new() };
		var format = new ModelVertexFormat();
		format.AddDeclaration(ModelVertexElementUsage.Position, ModelVertexElementFormat.Float3);
		// Twelve floats make four positions: (0,0,0), (1,0,0), (0,1,0), (1,1,0).
		var vertices = new VertexBuffer { BufferData = new() };
		vertices.BufferData.RawData = new[] { 0f, 0, 0, 1, 0, 0, 0, 1, 0, 1, 1, 0 }.SelectMany(BitConverter.GetBytes).ToArray();
		// Indices 0,1,2 and 1,3,2 make the two triangles of the quad.
		var indices = new IndexBuffer { Buffer = new() { 0, 1, 2, 1, 3, 2 }, Flags = new(0) };
		// Public links store their resource inside the level of detail.
		ResourceLink Block(IPackedResource resource) => new() { AccessLevel = LinkAccessLevel.Public, Resource = resource };
		var definition = new MaterialDefinition { Material = new() };
		if (material == "terrain")
			definition.Material.Items.Add(new ShaderData(ShaderField.DiffuseMap, ShaderFieldDataType.Texture, new ExternalResource(new ResourceKey(SolneNia.Data.IO.ColorBlendedTerrainResource.Type, 0, 0x7000))));
		// The "none" case gives an empty link in place of a material.
		lod.Meshes.Add(new ModelMesh(lod.Version) { Material = material == "none" ? new ResourceLink() : Block(definition), VertexFormat = Block(format), VertexBuffer = Block(vertices), IndexBuffer = Block(indices), VertexCount = 4, PrimitiveCount = 2 });
		var model = new Model(new ResourceKey(Model.Type, 0, 0x2000));
		// The model refers to the level of detail by key through a Delayed link, not inline.
		model.Lods.Add(new ModelLODEntry { Model = new ResourceLink { AccessLevel = LinkAccessLevel.Delayed, Resource = new ExternalResource(lod.Key) } });
		package.Add(new ObjectCatalogResource(new ResourceKey(ObjectCatalogResource.Type, 0, 0x1000)));
		// Rig and slots share instance 0x5000; the slot bone's parent is the root bone.
		var rig = new RigResource(new ResourceKey(RigResource.Type, 0, 0x5000));
		rig.Bones.Add(new Bone(rig) { Name = "b__ROOT__" });
		rig.Bones.Add(new Bone(rig) { Name = "b__Slot_01__", Parent = rig.Bones[0] });
		var slots = new SolneNia.Data.IO.BuyBuild.Slots.SlotResource(new ResourceKey(SolneNia.Data.IO.BuyBuild.Slots.SlotResource.Type, 0, 0x5000));
		package.Add(new ObjectDefinitionResource(new ResourceKey(ObjectDefinitionResource.Type, 0, 0x1000)) { Name = "objectQuad", Model = new() { new ResourceKey(model.Key) }, Rig = new() { new ResourceKey(rig.Key) }, Slot = new() { new ResourceKey(slots.Key) } });
		package.Add(rig);
		package.Add(slots);
		package.Add(model);
		package.Add(lod);
		package.Save();
		return path;
	}

	/// <summary>
	/// The node and then all its descendants, depth first.
	/// </summary>
	static IEnumerable<SCNNode> Nodes(SCNNode node) => node.ChildNodes.SelectMany(Nodes).Prepend(node);

	[Theory]
	[InlineData("definition")]
	[InlineData("none")]
	[InlineData("terrain")]
	public void TheObjectStudiosMeshPreviewBuildsSceneKitNodesWithTheMeshsVertices(string material)
	{
		var window = Open(ObjectWithAQuad(material));

		var studio = window.ContentViewController.FindChildViewController<ObjectStudioViewController>();
		Tab(studio, "Mesh");
		// Exactly one node has geometry sources: four vertices and one element of two triangles.
		var geometry = Nodes(studio.ModelViewerSurface.Scene.RootNode).Select(x => x.Geometry).Single(x => x?.GeometrySources.Length > 0);
		Assert.Equal(4, geometry.GeometrySources.Single(x => x.Semantic == "vertex").VectorCount);
		Assert.Equal(2, geometry.GeometryElements.Single().PrimitiveCount);
		var preview = studio.FindChildViewController<MeshPreviewViewController>();
		// The preview labels show the same counts as text.
		Assert.Equal(("4", "2"), (Outlet<NSTextField>(preview, "label_vertex_count").StringValue, Outlet<NSTextField>(preview, "label_polygon_count").StringValue));
		// The LOD popup shows the name of the view model's selected level.
		Assert.Equal(((SolneNia.ViewModels.Generic.ILevelOfDetail)studio.ViewModel.SelectedLodLevel).LODName, Outlet<NSPopUpButton>(preview, "combo_lod").SelectedItem.Title);
	}

	[Fact]
	public void TheCasStudiosFigureWearsThePartsMesh()
	{
		var path = Path.Combine(folder, "part.package");
		using (var package = new DBPFPackage(path))
		{
			var part = new CASPartResource(new ResourceKey(CASPartResource.Type, 0, 0x7000));
			part.Read(new MemoryStream(CasTests.CasPart("yfTop_Test")));
			// The part's first LOD model is redirected to this geometry, and the region map lists
			// it for the Base region.
			part.Lods[0].LodModels[0] = new ResourceKey(GeometryResource.Type, 0, 0x2222);
			part.RegionMap = new ResourceKey(RegionMap.Type, 0, 0x4444);
			var geometry = new GeometryResource(part.Lods[0].LodModels[0]) { Version = 14, Shader = ShaderType.SimSkinCAS };
			// Four vertices at z 0.5 with normal +z and UV equal to (x, y), forming one quad.
			foreach (var (x, y) in new[] { (0f, 0f), (1f, 0f), (0f, 1f), (1f, 1f) })
				geometry.Vertices.Add(new SolneNia.Data.IO.Core.Geometry.Vertex { Position = new[] { x, y, 0.5f }, Normal = new[] { 0f, 0f, 1f }, UV = new() { new[] { x, y } } });
			// The vertex format is derived from the first vertex.
			geometry.VertexFormat.FromVertex(geometry.Vertices[0]);
			geometry.Indices.AddRange(new ushort[] { 0, 1, 2, 1, 3, 2 });
			var map = new RegionMap(part.RegionMap);
			map.Entries.Add(new RegionMapEntry { RegionType = CASPartRegion.Base, Models = new() { new ResourceKey(geometry.Key) } });
			package.Add(part);
			package.Add(geometry);
			package.Add(map);
			package.Save();
		}

		var window = Open(path);

		var studio = window.ContentViewController.FindChildViewController<CASStudioViewController>();
		var geometries = Nodes(studio.ModelViewerSurface.Scene.RootNode).Select(x => x.Geometry).Where(x => x != null);
		// The figure's scene must hold exactly one geometry: the part's four-vertex mesh.
		Assert.Equal(4, geometries.Single().GeometrySources.Single(x => x.Semantic == "vertex").VectorCount);
	}

	[Fact]
	public void ABonePickedInTheRigEditorIsTransformedAndEditedInTheBoneEditor()
	{
		var window = Open(ObjectWithAQuad());
		var studio = window.ContentViewController.FindChildViewController<ObjectStudioViewController>();
		Tab(studio, "RigSlot");
		// Bones are drawn as pyramids, one per bone, and on the RigSlot tab their parent nodes are
		// shown.
		var slots = Nodes(studio.ModelViewerSurface.Scene.RootNode).Where(x => x.Geometry is SCNPyramid).ToList();
		Assert.Equal(2, slots.Count);
		Assert.All(slots, x => Assert.False(x.ParentNode.Hidden));
		var rig = studio.FindChildViewController<RigEditorViewController>();
		var bones = Outlet<NSOutlineView>(rig, "bone_list");
		// Each row's text starts with the bone name before a colon.
		Assert.Equal(new[] { "b__ROOT__", "b__Slot_01__" }, Enumerable.Range(0, (int)bones.RowCount).Select(row => ((NSTextField)bones.GetView(0, row, false)).StringValue.Split(':')[0]));

		// Selecting row 1 loads the slot bone into the bone editor.
		bones.SelectRow(1, false);
		var editor = rig.BoneEditor;
		Assert.Equal("b__Slot_01__", Outlet<NSTextField>(editor, "field_name").StringValue);

		// The Transform button shows the transform sheet, which offsets the selected bone.
		Outlet<NSButton>(rig, "button_transform").PerformClick(null);
		var transform = Assert.IsType<TransformBoneViewController>(window.AttachedSheet.ContentViewController);
		// Offset mode moves the bone by the amounts given; the bone starts at x = 0, so it ends at
		// 0.25.
		transform.Mode = "Offset";
		transform.PosX = 0.25f;
		Outlet<NSButton>(transform, "button_ok").PerformClick(null);
		Assert.Equal(0.25f, rig.ViewModel.Bones[1].PositionX);

		var x = Outlet<NSTextField>(editor.PositionEditor, "value_x");
		x.StringValue = "0.5";
		// The click commits the typed value, which sets x to 0.5 and is not added to the earlier
		// offset.
		x.PerformClick(null);
		Assert.Equal(0.5f, rig.ViewModel.Bones[1].PositionX);
	}
}
