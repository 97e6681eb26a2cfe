/*
 * Drives the Mac studios end to end. A test builds resources in memory, saves them into a package
 * in a temporary folder, opens it as a document and finds the studio controller inside the single
 * studio window. It then acts on the studio's controls: clicks, typed text, pasteboard drags and
 * tab selections. After each step that queues main-thread work, MainThread.RunPending is called so
 * the effect lands before the next step. Results are checked on the views and view models, or by
 * saving the document and reading a fresh DBPFPackage from its file, so only what reaches disk
 * counts there.
 */
using AppKit;
using BRADATO;
using Foundation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Images;
using SolneNia.Shared;
using SolneNia.ViewModels.CAS;
using Xunit;
using static SolneNia.Tests.MacProgram;

namespace SolneNia.Tests;

// The studios of the Mac front end: a package the test makes opens as a document (as MacTests
// open one) and its studio is driven through its controls; the main thread's queued work runs as a
// run loop would run it.
public class MacStudioTests : IDisposable
{
	/// <summary>
	/// A fresh folder per test, since xUnit creates one instance per test; project.package is
	/// always written here.
	/// </summary>
	readonly string folder = Directory.CreateTempSubdirectory("solnenia-mac-studio-").FullName;

	public void Dispose() => Directory.Delete(folder, true);

	T Open<T>(params IPackedResource[] resources) where T : NSViewController
	{
		var path = Path.Combine(folder, "project.package");
		var package = new DBPFPackage(path);
		foreach (var resource in resources)
			package.Add(resource);
		package.Save();
		// The package must be on disk before OpenDocument reads it, and the queued work must run
		// before the window search. Single makes the test fail if more than one window holds a
		// StudioDocumentViewController.
		Start();
		NSDocumentController.SharedDocumentController.OpenDocument(NSUrl.FromFilename(path), true, out _);
		MainThread.RunPending();
		return NSApplication.SharedApplication.Windows.Single(x => x.ContentViewController is StudioDocumentViewController).ContentViewController.FindChildViewController<T>();
	}

	static DBPFPackage Saved(NSViewController studio)
	{
		// Saves through the document that owns the studio's window, then rereads the package from
		// the document's file URL. Assertions therefore see the saved bytes, not the live view
		// models.
		var document = (Document)studio.View.Window.WindowController.Document;
		document.SaveDocument(null);
		return new DBPFPackage(document.FileUrl.Path);
	}

	static CASPartResource Part(ulong instance, byte red)
	{
		// Every part is the same sample part from CasTests under its own instance. Only the red
		// channel of the first swatch colour differs, which lets tests tell the parts apart in the
		// swatch list.
		var part = new CASPartResource(new ResourceKey(CASPartResource.Type, 0, instance));
		part.Read(new MemoryStream(CasTests.CasPart("yfTop_Test")));
		part.SwatchColors[0] = System.Drawing.Color.FromArgb(255, red, 0, 0);
		return part;
	}

	// An object's swatch: its catalog entry and its definition.
	internal static IPackedResource[] Object(ulong instance, string name)
	{
		var catalog = new ObjectCatalogResource(new ResourceKey(ObjectCatalogResource.Type, 0, instance));
		catalog.Read(new MemoryStream(CasTests.ObjectCatalog()));
		// The catalog and the definition share the instance. The catalog bytes come from CasTests,
		// and the definition gets the name and an empty Model.
		return new IPackedResource[] { catalog, new ObjectDefinitionResource(new ResourceKey(ObjectDefinitionResource.Type, 0, instance)) { Name = name, Model = new() } };
	}

	/// <summary>
	/// Probes items from index 0 in section 0 until GetItem returns null, so only an unbroken run
	/// of at most 1000 items is seen.
	/// </summary>
	static NSCollectionViewItem[] Items(NSCollectionView list) => Enumerable.Range(0, 1000).Select(i => list.GetItem(NSIndexPath.FromItemSection(i, 0))).TakeWhile(x => x != null).ToArray();

	static void SelectTab(NSViewController studio, string identifier)
	{
		// Takes the first tab view holding an item with that identifier and selects that item. The
		// queued work then runs so whatever the selection triggers is in place before the caller
		// continues.
		var tabs = studio.View.EnumerateSubviews().OfType<NSTabView>().First(x => x.Items.Any(i => i.Identifier?.ToString() == identifier));
		tabs.Select(tabs.Items.Single(x => x.Identifier?.ToString() == identifier));
		MainThread.RunPending();
	}

	[Fact]
	public void ACASPackageOpensTheCASStudioWhoseSwatchListShowsThePartsSwatches()
	{
		var studio = Open<CASStudioViewController>(Part(0x10, 0x40), Part(0x11, 0x80));

		var document = (Document)studio.View.Window.WindowController.Document;
		// The studio shows the document's own studio view model, the same object.
		Assert.Same(document.ViewModel.StudioViewModel, studio.ViewModel);
		var list = studio.FindChildViewController<SwatchEditorViewController>().View.EnumerateSubviews().OfType<NSCollectionView>().Single();
		// Order makes the check independent of item order: there is one swatch per part, each with
		// a single colour, with reds 0x40 and 0x80.
		Assert.Equal(new byte[] { 0x40, 0x80 }, Items(list).Cast<SwatchCollectionViewItem>().Select(x => x.Swatch.SwatchColors.Single().R).Order());
	}

	[Fact]
	public void AnObjectPackageOpensTheObjectStudioWhereAColourAndAPriceEditedReachTheSelectedSwatch()
	{
		var studio = Open<ObjectStudioViewController>(Object(0x20, "objectChair_Blue").Concat(Object(0x21, "objectChair_Red")).ToArray());
		var list = studio.FindChildViewController<SwatchEditorViewController>().View.EnumerateSubviews().OfType<NSCollectionView>().Single();
		// Item 1 is the second swatch, object 0x21. The click's queued work runs first so the
		// later edits reach that swatch.
		list.ClickItem(NSIndexPath.FromItemSection(1, 0));
		MainThread.RunPending();

		// This is the well with tag 1, which the assertion below ties to SwatchColors[1]. The
		// colour is set first, then PerformClick sends the well's action.
		var well = studio.FindChildViewController<SwatchColorPickerViewController>().View.EnumerateSubviews().OfType<NSColorWell>().Single(x => x.Tag == 1);
		well.Color = NSColor.FromRgba(0x20, 0x40, 0x60, 0xFF);
		well.PerformClick(null);
		var price = Outlet<NSTextField>(studio.FindChildViewController<CatalogStringsEditorViewController>(), "PriceField");
		Type(price, "250");

		var saved = Saved(studio);
		ObjectCatalogResource Catalog(ulong instance) => saved.FetchResource<ObjectCatalogResource>(new ResourceKey(ObjectCatalogResource.Type, 0, instance));
		// Instance 0x20 must keep 150 while 0x21 gets the typed 250, which shows the price went
		// only to the selected swatch.
		Assert.Equal((150, 250), (Catalog(0x20).Common.SimoleonPrice, Catalog(0x21).Common.SimoleonPrice));
		// Masking off alpha leaves 0x204060, built from RGB 0x20, 0x40 and 0x60.
		Assert.Equal(0x204060, Catalog(0x21).SwatchColors[1].ToArgb() & 0xFFFFFF);
	}

	// A swatch dragged in the list is dropped before the item under the pointer.
	[Fact]
	public void ASwatchDraggedBeforeALaterSwatchLandsJustBeforeIt()
	{
		var studio = Open<ObjectStudioViewController>(Object(0x20, "objectChair_A").Concat(Object(0x21, "objectChair_B")).Concat(Object(0x22, "objectChair_C")).ToArray());
		var editor = studio.FindChildViewController<SwatchEditorViewController>();
		var list = editor.View.EnumerateSubviews().OfType<NSCollectionView>().Single();
		// The swatch objects are captured before the drag so the order afterwards can be compared
		// by reference.
		var swatches = editor.ViewModel.Swatches.Cast<object>().ToArray();

		var pasteboard = new NSPasteboard();
		editor.WriteItems(list, new NSSet(NSIndexPath.FromItemSection(0, 0)), pasteboard);
		// Item 0 (A) goes on the pasteboard and is dropped before index 2 (C). With A moved out of
		// the front, the order becomes B, A, C.
		editor.AcceptDrop(list, new NSDraggingInfo { DraggingPasteboard = pasteboard }, NSIndexPath.FromItemSection(2, 0), NSCollectionViewDropOperation.Before);

		Assert.Equal(new[] { swatches[1], swatches[0], swatches[2] }, editor.ViewModel.Swatches.Cast<object>());
	}

	[Fact]
	public void PickingAnObjectsSecondSwatchShowsItsCatalogNameDescriptionAndPrice()
	{
		var red = Object(0x21, "objectChair_Red");
		var common = ((ObjectCatalogResource)red[0]).Common;
		(common.NameHash, common.DescriptionHash, common.SimoleonPrice) = (0x12, 0x23, 300);
		// One string table holds text for both swatches' hashes, so the fields must show the
		// entries of whichever swatch is selected.
		var names = new StringTable(new ResourceKey(StringTable.Type, 0x80000000, 0x55)) { [0x11] = "Blue chair", [0x22] = "A blue chair", [0x12] = "Red chair", [0x23] = "A red chair" };
		var studio = Open<ObjectStudioViewController>(Object(0x20, "objectChair_Blue").Concat(red).Append(names).ToArray());
		var list = studio.FindChildViewController<SwatchEditorViewController>().View.EnumerateSubviews().OfType<NSCollectionView>().Single();
		list.ClickItem(NSIndexPath.FromItemSection(1, 0));
		MainThread.RunPending();

		var strings = studio.FindChildViewController<CatalogStringsEditorViewController>();
		// The price field shows text, so 300 must appear as "300".
		Assert.Equal(("Red chair", "A red chair", "300"), (Outlet<NSTextField>(strings, "NameField").StringValue, Outlet<NSTextView>(strings, "DescField").Value, Outlet<NSTextField>(strings, "PriceField").StringValue));
	}

	// The footprint is fitted to the meshes of the level of detail picked when the button is
	// pressed: an object whose high detail is a 1x1 quad and whose medium detail is a 2x2 quad.
	[Fact]
	public void TheFootprintIsFittedToTheLevelOfDetailPickedBeforeEachPress()
	{
		var model = new Model(new ResourceKey(Model.Type, 0, 0x2000));
		var resources = Object(0x20, "objectTable").ToList();
		// Two levels of detail, high and medium, each a flat quad of side 1 and side 2
		// respectively.
		foreach (var (id, size) in new[] { (ObjectLODID.HighDetail, 1f), (ObjectLODID.MediumDetail, 2f) })
		{
			var lod = new ModelLOD(new ResourceKey(ModelLOD.Type, 0, 0x3000 + (ulong)id)) { Version = 0x206, Meshes = new() };
			var format = new ModelVertexFormat();
			format.AddDeclaration(ModelVertexElementUsage.Position, ModelVertexElementFormat.Float3);
			var vertices = new VertexBuffer { BufferData = new() };
			// Four (x, y, z) positions with y = 0, at corners (0,0), (s,0), (0,s) and (s,s) in x
			// and z. The index buffer draws them as two triangles.
			vertices.BufferData.RawData = new[] { 0f, 0, 0, size, 0, 0, 0, 0, size, size, 0, size }.SelectMany(BitConverter.GetBytes).ToArray();
			ResourceLink Block(IPackedResource resource) => new() { AccessLevel = LinkAccessLevel.Public, Resource = resource };
			var mesh = new ModelMesh(lod.Version) { Material = Block(new MaterialDefinition { Material = new() }), VertexFormat = Block(format), VertexBuffer = Block(vertices), IndexBuffer = Block(new IndexBuffer { Buffer = new() { 0, 1, 2, 1, 3, 2 }, Flags = new(0) }), VertexCount = 4, PrimitiveCount = 2 };
			(mesh.Bounds.Min, mesh.Bounds.Max) = (new(0, 0, 0), new(size, 0, size));
			lod.Meshes.Add(mesh);
			// The model refers to each level by key through a delayed link, and the level itself
			// is added to the package beside the model.
			model.Lods.Add(new ModelLODEntry { Id = id, Model = new ResourceLink { AccessLevel = LinkAccessLevel.Delayed, Resource = new ExternalResource(lod.Key) } });
			resources.Add(lod);
		}
		var footprint = new FootprintResource(new ResourceKey(FootprintResource.Type, 0, 0x4000)) { Version = 12 };
		footprint.ObjectPolygons.Add(new FootprintPolygon { Flags = new FootprintPolygonFlags(1) });
		// Object returns the catalog and then the definition, so index 1 is the definition. It
		// receives the model and footprint keys.
		var definition = (ObjectDefinitionResource)resources[1];
		definition.Model.Add(new ResourceKey(model.Key));
		definition.Footprint = new() { new ResourceKey(footprint.Key) };
		var studio = Open<ObjectStudioViewController>(resources.Append(model).Append(footprint).ToArray());
		SelectTab(studio, "Mesh");
		var editor = studio.MeshEditorViewController;
		var adjust = Outlet<NSButton>(editor, "button_adjust_footprint");
		var lods = Outlet<NSPopUpButton>(editor, "lod_combo_box");

		// The first press fits to the popup's initial choice. Selecting item 1 and clicking the
		// popup sends its action before the second press. The saved polygon being the 2x2 square
		// shows the last press used medium detail.
		adjust.PerformClick(null);
		lods.SelectItem(1);
		lods.PerformClick(null);
		adjust.PerformClick(null);

		var saved = Saved(studio).FetchResource<FootprintResource>(footprint.Key);
		// The points run (0,0), (0,2), (2,2), (2,0), which is the medium quad's extent in x and z.
		Assert.Equal(new[] { (0f, 0f), (0f, 2f), (2f, 2f), (2f, 0f) }, saved.ObjectPolygons.Single().PointList.Select(x => (x.X, x.Y)));
	}

	// A table cell or collection item made from its prototype is woken (AwakeFromNib: a tag
	// cell's data source), and the items shown appear (ViewWillAppear: a tag's checkbox handler).
	[Fact]
	public void ATagTickedInTheCASStudiosTagsTabIsSavedWithThePart()
	{
		var studio = Open<CASStudioViewController>(Part(0x10, 0x40));
		SelectTab(studio, "Tags");

		var table = studio.FindChildViewController<CASCategorizationTableViewController>().View.EnumerateSubviews().OfType<NSTableView>().Single();
		// Tag items live in collection views inside the table's cells. The first unticked one is
		// chosen so that ticking it is a real change.
		var item = table.EnumerateSubviews().OfType<NSCollectionView>().SelectMany(Items).Cast<TagCollectionViewItem>().First(x => !x.Tag.IsChecked);
		var checkbox = item.View.EnumerateSubviews().OfType<NSButton>().Single();
		// The state is set to On first, then PerformClick sends the checkbox's action.
		checkbox.State = NSCellStateValue.On;
		checkbox.PerformClick(null);

		var part = Saved(studio).FetchResource<CASPartResource>(new ResourceKey(CASPartResource.Type, 0, 0x10));
		Assert.Contains(item.Tag.Value, part.Tags.Select(x => x.TagValue));
	}

	// MacBitmap turns the core's bitmap of a texture (System.Drawing's) into the image shown.
	[Fact]
	public void ThePartsDiffuseTextureShowsInTheCASStudiosTexturesTabWithItsPixels()
	{
		var part = Part(0x10, 0x40);
		part.DiffuseMap = new ResourceKey(DSTImageResource.Type, 0, 0x3333);
		using var pattern = new System.Drawing.Bitmap(8, 8);
		for (int x = 0; x < 8; x++)
			for (int y = 0; y < 8; y++)
				pattern.SetPixel(x, y, System.Drawing.Color.FromArgb(255 - y * 16, x * 30, y * 30, 100));
		var png = new MemoryStream();
		pattern.Save(png, System.Drawing.Imaging.ImageFormat.Png);
		// The diffuse key points at a DST texture made from the 8x8 pattern with mipmaps.
		var studio = Open<CASStudioViewController>(part, new DSTImageResource(part.DiffuseMap) { DDS = TC.ConvertData("png", "dds", png.ToArray(), true) });
		SelectTab(studio, "Textures");

		var editor = studio.FindChildViewController<CASTextureEditorViewController>();
		var swatch = studio.ViewModel.SelectedCASSwatch;
		var diffuse = swatch.Textures.OfType<CASSwatchTexture>().Single(x => x.TextureType == CASTextureType.Diffuse);
		// Clicking the diffuse texture's row and running the queue fills texture_preview with that
		// texture.
		editor.View.EnumerateSubviews().OfType<NSTableView>().Single().ClickRow(swatch.Textures.IndexOf(diffuse));
		MainThread.RunPending();

		var shown = Outlet<NSImageView>(editor, "texture_preview").Image;
		// The expected pixels come from the swatch texture's own decoded bitmap, not from the
		// pattern, so compression error does not count. The MacBitmap round trip must match it
		// exactly.
		using var expected = diffuse.Image.Bitmap.ToBitmap();
		using var actual = new System.Drawing.Bitmap(new MemoryStream(new MacBitmap(shown.CGImage).SaveBytes()));
		Assert.Equal((8, 8), (actual.Width, actual.Height));
		for (int x = 0; x < 8; x++)
			for (int y = 0; y < 8; y++)
				Assert.Equal(expected.GetPixel(x, y), actual.GetPixel(x, y));
	}

	// A bitmap tiled to a width that is no multiple of its own: the last tile is the bitmap cut to
	// the space left, not the whole bitmap squeezed into it.
	[Fact]
	public void ABitmapTiledToAWidthThatIsNoMultipleOfItsOwnCutsTheLastTile()
	{
		using var pattern = new System.Drawing.Bitmap(2, 2);
		for (int x = 0; x < 2; x++)
			for (int y = 0; y < 2; y++)
				pattern.SetPixel(x, y, x == 0 ? System.Drawing.Color.Red : System.Drawing.Color.Blue);
		var bitmap = new MacBitmap();
		bitmap.LoadBytes(ImageTests.Png(pattern));

		// Width 3 holds one whole tile of width 2 plus one column left over, which takes the
		// tile's column 0. The result reads red, blue, red.
		using var tiled = new System.Drawing.Bitmap(new MemoryStream(bitmap.Tile(3, 2).SaveBytes()));
		Assert.Equal((3, 2), (tiled.Width, tiled.Height));
		for (int y = 0; y < 2; y++)
			Assert.Equal(new[] { pattern.GetPixel(0, 0).ToArgb(), pattern.GetPixel(1, 0).ToArgb(), pattern.GetPixel(0, 0).ToArgb() }, Enumerable.Range(0, 3).Select(x => tiled.GetPixel(x, y).ToArgb()));
	}

	// The sheet the Mac window makes in code loads the scene named after its class, whose OK
	// button sends its action to the controller.
	[Fact]
	public void TheSelectiveCloneSheetsOKSavesItsChoicesAndEndsTheSheet()
	{
		Start();
		var home = (NSWindow)AppModel.Instance.HomeWindow;
		// The home window belongs to the shared AppModel, so any sheet already attached is ended
		// first. That way the sheet read back below is the dialog's.
		if (home.AttachedSheet != null)
			home.EndSheet(home.AttachedSheet);
		var options = new Core.CloneObjectOptions { CloneRig = false };
		var answer = new TaskCompletionSource<bool>();
		// The dialog reports through the TaskCompletionSource and writes the user's choices into
		// options.
		AppModel.Instance.HomeWindow.ShowCustomizeCloneDialog(options, answer);

		var sheet = home.AttachedSheet;
		var dialog = Assert.IsType<SelectiveCloneViewController>(sheet.ContentViewController);
		Outlet<NSButton>(dialog, "cb_rig").State = NSCellStateValue.On;
		Outlet<NSButton>(dialog, "ok_button").PerformClick(null);

		// OK must complete the answer with true, copy the ticked rig box into CloneRig, and detach
		// the sheet.
		Assert.True(answer.Task.IsCompletedSuccessfully && answer.Task.Result);
		Assert.True(options.CloneRig);
		Assert.NotSame(sheet, home.AttachedSheet);
	}
}
