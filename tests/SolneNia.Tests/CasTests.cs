/*
 * Builds small game resources in memory (geometry, CAS parts, catalog entries, models, string
 * tables), writes them to byte arrays or packages, and checks that reading, writing back, cloning,
 * Blender round trips and studio edits keep what matters. CasTests gives each test its own
 * temporary folder and swaps out PreviewRenderers.ObjectMesh and Sims4FileTable.ConnectionString,
 * putting both back in Dispose. CasStudioTests points AppGlobals.StudioModsFolder at its own
 * folder, which serves as the game side, and replaces the mannequin with a figure that only stores
 * values. Byte layouts come from Bytes; CasPart and ObjectCatalog are shared by both classes, and
 * lossless reading is checked through WrittenBack. Studio tests call Game first, then
 * CloneAndOpen, which answers the save prompt through FakeWindow and reopens the cloned project
 * from disk.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using SolneNia.Blender;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels.BuildBuy;
using SolneNia.ViewModels;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.Generic;
using Xunit;

namespace SolneNia.Tests;

/// <summary>
/// CAS, build/buy and mesh jobs. Blender is the stand-in in stubs/Blender, built beside the tests.
/// </summary>
public class CasTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance of the class for each test, so the Guid gives every test a folder
    /// of its own under the system temp path.
    /// </summary>
    private readonly string work = Path.Combine(Path.GetTempPath(), "cas-tests-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// The Blender executable sits next to the test binaries and only gets an .exe suffix on
    /// Windows.
    /// </summary>
    private static readonly string StandIn = Path.Combine(AppContext.BaseDirectory, OperatingSystem.IsWindows() ? "blender.exe" : "blender");

    // The studios here open meshes whose buffers are not in the package: without the preview that a
    // front end (the Mac tests start one) draws them with.
    readonly Func<ObjectMeshItem, IMeshRenderer> meshes = PreviewRenderers.ObjectMesh;

    /// <summary>
    /// Runs before each test: the folder must exist before any test writes into it, and the mesh
    /// preview is cleared until Dispose puts the saved value back.
    /// </summary>
    public CasTests()
    {
        Directory.CreateDirectory(work);
        PreviewRenderers.ObjectMesh = null;
    }

    // The clone test points the game file table at its own folder; later tests get the program's back.
    readonly string connectionString = Sims4FileTable.ConnectionString;

    /// <summary>
    /// Undoes the constructor and the clone test's change to the file table. The recursive delete
    /// removes whatever files the test left in its folder.
    /// </summary>
    public void Dispose()
    {
        Sims4FileTable.ConnectionString = connectionString;
        PreviewRenderers.ObjectMesh = meshes;
        Directory.Delete(work, true);
    }

    /// <summary>
    /// Writes a one-triangle geometry into the folder handed to Blender, exports it to a scene,
    /// imports the scene back over the same file, and compares the result.
    /// </summary>
    [Fact]
    public void MeshExportedToBlenderAndImportedBackKeepsItsVertices()
    {
        // A triangle of a CAS part's geometry, written to the folder the studio hands to Blender
        // under the name the studio gives it.
        var blender = new BlenderUtilities(StandIn);
        string geoms = Directory.CreateDirectory(Path.Combine(work, "GEOM")).FullName;
        // Version 14 and the instance 0x0123456789ABCDEF are set explicitly, and the instance
        // reappears in the third field of the file name below.
        var geometry = new GeometryResource(new ResourceKey(GeometryResource.Type, 0, 0x0123456789ABCDEF)) { Version = 14 };
        foreach (var (x, y) in new[] { (0f, 0f), (1f, 0f), (0f, 1f) })
            geometry.Vertices.Add(new Vertex { Position = new[] { x, y, 0.5f }, Normal = new[] { 0f, 0f, 1f }, UV = new() { new[] { x, y } } });
        // The format is taken from the first vertex only, which is enough because all three
        // vertices carry the same position, normal and UV fields.
        geometry.VertexFormat.FromVertex(geometry.Vertices[0]);
        geometry.Indices.AddRange(new ushort[] { 0, 1, 2 });
        // The file name must be the one the studio gives a geometry, because the import writes
        // back to the file it finds in this folder.
        string part = Path.Combine(geoms, "015A1849-00000000-0123456789ABCDEF-0.simgeom");
        using (var file = File.Create(part))
            geometry.Write(file);
        string scene = Path.Combine(work, "part.blend");

        blender.InstallAddon();
        blender.ExportGeom(scene, geoms, "", "part", null, null, null, "SimSkin");
        // The exported file is overwritten with a single zero byte so that reading it afterwards
        // can only succeed if the import wrote it again.
        File.WriteAllBytes(part, new byte[] { 0 });
        blender.ImportGeom(scene, geoms, 3, null);

        var imported = new GeometryResource(geometry.Key);
        using (var file = File.OpenRead(part))
            imported.Read(file);
        // xUnit compares the sequences of float arrays element by element, so each of the three
        // positions must match exactly.
        Assert.Equal(geometry.Vertices.Select(v => v.Position), imported.Vertices.Select(v => v.Position));
        Assert.Equal(geometry.Indices, imported.Indices);
    }

    [Fact]
    public void BlenderInstallIsCheckedFromThePathAndTheVersion()
    {
        // The three results follow from the path: no path gives NotDefined, a path under the test
        // folder that does not exist gives NotInstalled, and the real executable gives Installed.
        Assert.Equal(BlenderInstallStatus.NotDefined, new BlenderUtilities(null).CheckBlenderInstall());
        Assert.Equal(BlenderInstallStatus.NotInstalled, new BlenderUtilities(Path.Combine(work, "none", "blender")).CheckBlenderInstall());
        Assert.Equal(BlenderInstallStatus.Installed, new BlenderUtilities(StandIn).CheckBlenderInstall());
    }

    /// <summary>
    /// The stairs model links a level of detail that has no meshes. The scene is exported from a
    /// folder holding only a one-byte geometry file, so the import finds no object for the LOD and
    /// has to report Blender's errors.
    /// </summary>
    [Fact]
    public void ImportOfASceneWithoutAnObjectLodShowsBlendersErrors()
    {
        // A stairs project whose model has one level of detail, opened as the program opens it.
        string path = Path.Combine(work, "stairs.package");
        var package = new DBPFPackage(path);
        // Meshes is set to an empty list rather than left unset, so the LOD is written with zero
        // meshes.
        var lod = new ModelLOD(new ResourceKey(ModelLOD.Type, 0, 0x3000)) { Version = 0x206, Meshes = new() };
        var model = new Model(new ResourceKey(Model.Type, 0, 0x2000));
        // The model reaches the LOD only by key through a delayed external link, the form the
        // studio resolves from the package.
        model.Lods.Add(new ModelLODEntry { Model = new ResourceLink { AccessLevel = LinkAccessLevel.Delayed, Resource = new ExternalResource(lod.Key) } });
        var stairs = new StairsResource(new ResourceKey(StairsResource.Type, 0, 0x1000)) { PrototypeId = 0x1000 };
        // The stairs point at the model through the instance alone, and the model's instance
        // 0x2000 differs from the stairs' 0x1000.
        stairs.Model1.Instance = model.Key.Instance;
        foreach (var resource in new IPackedResource[] { stairs, model, lod })
            package.Add(resource);
        package.Save();
        // The package is opened again from disk, so the studio sees what Save wrote and not the
        // objects built above.
        using var document = new StudioDocumentModel(S4SCLIWindow.Instance) { Package = new DBPFPackage(path) };
        var item = ((BuyBuildSims4CustomContent)document.StudioViewModel).Lods.Single();
        var blender = new BlenderUtilities(StandIn);
        string geoms = Directory.CreateDirectory(Path.Combine(work, "GEOM")).FullName;
        File.WriteAllBytes(Path.Combine(geoms, "a.simgeom"), new byte[] { 1 });
        string scene = Path.Combine(work, "cas.blend");
        blender.ExportGeom(scene, geoms, "", "part", null, null, null, "SimSkin");

        // Console output is captured because ImportMesh reports its errors on the console. The
        // original writer is restored in finally, so a throwing import cannot leave other tests
        // writing into this StringWriter.
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            item.ImportMesh(blender, scene);
        }
        finally
        {
            Console.SetOut(console);
        }

        Assert.Contains("[Import Error]", output.ToString());
        Assert.Contains(blender.errors.Trim(), output.ToString());
        // Without this check, an empty error text would pass the Contains above trivially.
        Assert.NotEmpty(blender.errors.Trim());
    }

    // The bytes of a resource as the test lays them out, keys and all.
    private static byte[] Bytes(Action<BinaryWriter> write)
    {
        // Gives a test the exact bytes it lays out through the callback.
        using var stream = new MemoryStream();
        // leaveOpen keeps the MemoryStream usable after the writer is disposed, and disposing the
        // writer flushes its buffered bytes before ToArray runs.
        using (var writer = new BinaryWriter(stream, Encoding.UTF8, true))
            write(writer);
        return stream.ToArray();
    }

    /// <summary>
    /// Reads the bytes into the resource and serialises it again. Callers compare the result with
    /// the input to prove lossless reading, and the resource keeps the parsed fields so they can be
    /// inspected afterwards.
    /// </summary>
    private static byte[] WrittenBack(PackedResource resource, byte[] data)
    {
        resource.Read(new MemoryStream(data));
        using var stream = new MemoryStream();
        resource.Write(stream);
        return stream.ToArray();
    }

    /// <summary>
    /// Each key takes 16 bytes: the 64-bit instance first, then type and group as 32-bit values, in
    /// that order.
    /// </summary>
    private static void Key(BinaryWriter w, ulong instance, uint type, uint group = 0)
    {
        w.Write(instance); w.Write(type); w.Write(group);
    }

    // A part of the latest version: a swatch colour, a tag, one LOD with one mesh, and its key
    // table (instance, group, type) listing each key once, in the order the fields name them.
    internal static byte[] CasPart(string name) => Bytes(w =>
    {
        // Big-endian UTF-16 takes two bytes per character, and the length byte counts bytes rather
        // than characters: "yfTop_Test" gives 20.
        byte[] text = Encoding.BigEndianUnicode.GetBytes(name);
        w.Write(49u);
        // The position of the key-table offset is remembered so the offset can be filled in once
        // the table's place is known.
        long table = w.BaseStream.Position;
        w.Write(0u);
        // With the four-byte version and four-byte offset before it, this count sits at byte 8,
        // which CasPartWithPresetsIsRefused changes.
        w.Write(0u);                                    // presets
        w.Write((byte)text.Length); w.Write(text);
        w.Write(1.5f); w.Write((ushort)2); w.Write(0x1234u); w.Write(7u);
        w.Write((byte)0x11); w.Write((byte)0x01);        // part flags
        w.Write(3ul); w.Write(0ul); w.Write(5ul);       // exclusions
        w.Write(1u); w.Write((ushort)65); w.Write(1234u);   // one tag
        w.Write(20u); w.Write(0xAAAAu); w.Write(0xBBBBu); w.Write(0xCCCCu);
        w.Write((byte)1);                               // unique texture space
        w.Write(5); w.Write(0);                         // body type, subtype
        w.Write(0x3078u); w.Write(1u);                  // age and gender flags, species
        w.Write((short)4); w.Write((byte)1); w.Write(new byte[9]);
        // One swatch colour stored blue first, so its red is 0xC0, the value the round-trip test
        // checks.
        w.Write((byte)1); w.Write(new byte[] { 0x20, 0x40, 0xC0, 0xFF });   // colour B, G, R, A
        w.Write((byte)0); w.Write((byte)1);             // buff, variant thumbnail
        w.Write(0ul);                                   // voice
        w.Write((byte)3); w.Write(1u); w.Write(2u); w.Write(3u);
        w.Write(0u); w.Write(0u); w.Write(0u);          // occult flags
        w.Write(0ul); w.Write(0ul);                     // opposite gender, fallback
        // Eleven sliders with values 0, 0.25, ... up to 2.5.
        for (int i = 0; i < 11; i++) w.Write(0.25f * i); // sliders
        w.Write((byte)0);                               // linked parts
        w.Write((byte)0); w.Write((byte)0);             // naked, parent
        w.Write(12000);                                 // sort layer
        w.Write((byte)1);
        w.Write((byte)0); w.Write(0u); w.Write((byte)1); w.Write(1); w.Write(0); w.Write(1);
        // The mesh byte is an index into the key table below: index 2 is the key with instance
        // 0x2222.
        w.Write((byte)1); w.Write((byte)2);             // the LOD's mesh
        w.Write((byte)0);                               // slot keys
        // The diffuse index 3 selects the key with instance 0x3333; index 0 selects the empty
        // first key.
        w.Write((byte)3); w.Write((byte)0); w.Write((byte)2); w.Write((byte)0);   // diffuse, shadow, composition, region map
        w.Write((byte)0);                               // overrides
        w.Write((byte)0); w.Write((byte)0);             // normal, specular
        w.Write(0u);                                    // additional texture space
        w.Write((byte)0); w.Write((byte)0); w.Write((byte)0);  // emission, blend geometry, colour shift mask
        // Marks where the key table starts, used for the offset written at the top.
        long keys = w.BaseStream.Position;
        // The count includes the empty key at index 0, so indices 1 to 3 point at the three real
        // keys.
        w.Write((byte)4);
        Key(w, 0, 0);
        Key(w, 0x1111, 0x3C1AF1F2);
        Key(w, 0x2222, GeometryResource.Type);
        Key(w, 0x3333, 0x00B2D882);
        w.BaseStream.Position = table;
        // The stored offset is measured from the end of the four-byte offset field. If the table
        // started at byte 200 and the field at 4, it would be 200 - 4 - 4 = 192.
        w.Write((uint)(keys - table - 4));
        // Puts the position back at the end so nothing laid out later overwrites the body.
        w.BaseStream.Position = w.BaseStream.Length;
    });

    /// <summary>
    /// Checks that the part reads and writes back byte for byte, and that the name, the LOD mesh
    /// key, the diffuse key and the swatch red land where the layout put them.
    /// </summary>
    [Fact]
    public void CasPartReadFromItsBytesWritesThemBack()
    {
        var data = CasPart("yfTop_Test");
        var part = new CASPartResource();

        Assert.Equal(data, WrittenBack(part, data));
        Assert.Equal("yfTop_Test", part.Name);
        Assert.Equal(0x2222ul, part.Lods.Single().LodModels.Single().Instance);
        Assert.Equal(0x3333ul, part.DiffuseMap.Instance);
        Assert.Equal(0xC0, part.SwatchColors.Single().R);
    }

    [Fact]
    public void CasPartWithPresetsIsRefused()
    {
        var data = CasPart("yfTop_Test");
        // Byte 8 is the low byte of the preset count, so the part now claims one preset but
        // carries no preset data.
        data[8] = 1;                                    // one preset

        Assert.Throws<InvalidDataException>(() => new CASPartResource().Read(new MemoryStream(data)));
    }

    /// <summary>
    /// Builds a picker around a part read from CasPart and checks that its selected age and gender
    /// are among the choices it offers.
    /// </summary>
    [Fact]
    public void CasPickerOpenedWithABasisPartPicksItsAgeFromTheAgeList()
    {
        var basis = new CASPartResource();
        basis.Read(new MemoryStream(CasPart("yfTop_Test")));
        // The picker follows its selection on the context it is made on: a window's, not the test's.
        var context = SynchronizationContext.Current;
        // A plain SynchronizationContext is installed for the picker's lifetime, and the previous
        // one (possibly null) is restored in finally so later tests run on what they had before.
        SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
        try
        {
            var picker = new SolneNia.Shared.ViewModels.Core.CASPickerPreviewViewModel(S4SCLIWindow.Instance, Array.Empty<ICatalogItem>(), basis);

            Assert.Contains(picker.SelectedAge, picker.Ages);
            Assert.Contains(picker.SelectedGender, picker.Genders);
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(context);
        }
    }

    // An object catalog entry of version 0x1A: its catalog common block (version 0x0B), aural
    // properties (version 5), placement, swatch colour, fallback and proxy keys.
    internal static byte[] ObjectCatalog() => Bytes(w =>
    {
        // Version 0x1A comes first, then the common block whose own version is 0x0B.
        w.Write(0x1Au);
        w.Write(0x0Bu); w.Write(0x11u); w.Write(0x22u); w.Write(150); w.Write(0x33ul); w.Write(0u);
        w.Write((byte)1); Key(w, 0x44, 0x319E4F1D, 0);
        w.Write((short)0); w.Write((byte)0); w.Write(new byte[9]);
        // The tag count is a signed int here and each tag a 32-bit value, so 70000 fits where a
        // 16-bit tag would not.
        w.Write(2); w.Write(1234u); w.Write(70000u);    // tags
        w.Write(1u); w.Write((ushort)3); w.Write(5);    // one tooltip tag
        w.Write(0u); w.Write(0u); w.Write((ushort)1); w.Write(0x55ul);
        w.Write(1u); w.Write(1u); w.Write(2u); w.Write(3u);   // aural materials
        w.Write(5u); w.Write(1u); w.Write(2u); w.Write((byte)1); w.Write(9u); w.Write((byte)0);
        w.Write(0u); w.Write(0u); w.Write(0u); w.Write(0u); w.Write(0x80u);
        // 0x1234567890 is the value the round-trip test reads back as the catalog entry's
        // PrototypeId.
        w.Write(0x10ul); w.Write((byte)1); w.Write(0x1234567890ul); w.Write((byte)0);
        w.Write((byte)1); w.Write(new byte[] { 0x10, 0x80, 0xF0, 0xFF });
        w.Write(0u); w.Write((byte)1); w.Write((byte)0);
        // The fallback key, with instance 0x66, is what the round-trip test reads as
        // FallbackObject.
        Key(w, 0x66, 0x319E4F1D, 0);
        Key(w, 0, 0, 0);
    });

    [Fact]
    public void ObjectCatalogReadFromItsBytesWritesThemBack()
    {
        var data = ObjectCatalog();
        var catalog = new ObjectCatalogResource();

        Assert.Equal(data, WrittenBack(catalog, data));
        Assert.Equal(0x1234567890ul, catalog.PrototypeId);
        Assert.Equal(2, catalog.Common.Tags.Count);
        Assert.Equal(0x66ul, catalog.FallbackObject.Instance);
    }

    /// <summary>
    /// Builds a package whose one LOD mesh carries a single geometry state, opens it in the studio,
    /// and checks the LOD's state list.
    /// </summary>
    [Fact]
    public void ObjectStudioListsTheGeometryStatesOfItsLevelOfDetail()
    {
        // An object project whose one mesh has a geometry state, opened as the program opens it.
        string path = Path.Combine(work, "object.package");
        var package = new DBPFPackage(path);
        var catalog = new ObjectCatalogResource(new ResourceKey(ObjectCatalogResource.Type, 0, 0x1000));
        catalog.Read(new MemoryStream(ObjectCatalog()));
        var lod = new ModelLOD(new ResourceKey(ModelLOD.Type, 0, 0x3000)) { Version = 0x206, Meshes = new() };
        // Both links use instance 0x6000 and differ only in type; neither resource is added to the
        // package.
        ResourceLink Link(uint type) => new() { AccessLevel = LinkAccessLevel.Delayed, Resource = new ExternalResource(new ResourceKey(type, 0, 0x6000)) };
        var mesh = new ModelMesh(lod.Version) { Material = Link(MaterialDefinition.Type), VertexBuffer = Link(VertexBuffer.Type), VertexCount = 30, PrimitiveCount = 10 };
        // The geometry state covers 12 of the mesh's 30 vertices and 4 of its 10 primitives.
        mesh.GeometryStates.Add(new GeometryState { State = 0x1234, VertexCount = 12, PrimitiveCount = 4 });
        lod.Meshes.Add(mesh);
        var model = new Model(new ResourceKey(Model.Type, 0, 0x2000));
        model.Lods.Add(new ModelLODEntry { Model = new ResourceLink { AccessLevel = LinkAccessLevel.Delayed, Resource = new ExternalResource(lod.Key) } });
        // The definition shares instance 0x1000 with the catalog entry and names the model by key.
        var definition = new ObjectDefinitionResource(new ResourceKey(ObjectDefinitionResource.Type, 0, 0x1000))
        {
            Name = "objectChair_Blue",
            MaterialVariant = "Blue-materialVariant",
            Model = new() { new ResourceKey(model.Key) },
        };
        foreach (var resource in new IPackedResource[] { catalog, definition, model, lod })
            package.Add(resource);
        package.Save();
        using var document = new StudioDocumentModel(S4SCLIWindow.Instance) { Package = new DBPFPackage(path) };
        var item = ((ObjectCustomContentViewModel)document.StudioViewModel).SelectedLodLevel;

        // The state is listed as 0x followed by eight hex digits, 0x1234 becoming 0x00001234, and
        // is followed by a Default entry.
        Assert.Equal(new[] { "0x00001234", "Default" }, item.States.Select(x => x.ToString()));
    }

    /// <summary>
    /// A preview opened on an empty package with no file name must start with no rig and no extra
    /// models, and switching rig editing on must leave the rig list empty.
    /// </summary>
    [Fact]
    public void ObjectPreviewOfAnEmptyCloneHasNoRigAndTakesRigEditing()
    {
        // What the object picker's preview builds when the clone left nothing in its package.
        using var preview = new ObjectCustomContentViewModel(S4SCLIWindow.Instance, AppModel.Instance.GlobalFiles, new DBPFPackage(null), 0x1000);

        Assert.Null(preview.SelectedRig);
        Assert.Empty(preview.ExtraModels);
        preview.IsEditingRigs = true;
        Assert.Empty(preview.Rigs);
    }

    [Fact]
    public void IndexBufferOf16BitIndicesReadsIndicesAbove32767Back()
    {
        // The values straddle the signed 16-bit limit: read as signed shorts, 40000 and 65535
        // would come back as -25536 and -1.
        var indices = new IndexBuffer { Buffer = new() { 0, 40000, 65535 }, Flags = new(0) };
        var stream = new MemoryStream();
        indices.Write(stream);
        // The stream is rewound, because writing leaves it at the end.
        stream.Position = 0;
        var read = new IndexBuffer();
        read.Read(stream);

        Assert.Equal(new[] { 0, 40000, 65535 }, read.Buffer);
    }

    /// <summary>
    /// Two vertices in a 16-byte stride: eight floats, 32 bytes in all.
    /// </summary>
    [Fact]
    public void VertexBufferWithAPaddedStrideReadsEachVertexFromItsOwnStart()
    {
        // Positions of three floats in a stride of 16 bytes: 4 bytes of padding after each.
        var format = new ModelVertexFormat();
        format.AddDeclaration(ModelVertexElementUsage.Position, ModelVertexElementFormat.Float3);
        // The stride is set above the 12 bytes of the Float3 position, so a reader stepping by
        // element size would start the second vertex at byte 12 and read 0, 4, 5.
        format.Stride = 16;
        var vertices = new VertexBuffer { BufferData = new() };
        vertices.BufferData.RawData = new[] { 1f, 2, 3, 0, 4, 5, 6, 0 }.SelectMany(BitConverter.GetBytes).ToArray();
        // The format travels inline in the mesh as a public link, so no package is needed to
        // resolve it.
        var mesh = new ModelMesh(0x206) { VertexFormat = new ResourceLink { AccessLevel = LinkAccessLevel.Public, Resource = format }, VertexCount = 2 };

        Assert.Equal(new[] { new[] { 1f, 2, 3 }, new[] { 4f, 5, 6 } }, vertices.ReadVertices(mesh).Select(v => v.Position));
    }

    /// <summary>
    /// The first position of each vertex is its depth. Vertices 0 to 3 form a two-triangle strip
    /// from depth 0 to depth 1, and the third triangle (0, 1, 4) lies entirely at depth 0 with a
    /// middle vertex at y 0.5.
    /// </summary>
    [Fact]
    public void TrimTracedFromAMeshWithACapFaceKeepsItsOutline()
    {
        // A strip from the outline (first position 0) back to depth 1, and a cap face that lies
        // wholly on the outline.
        Vertex V(float depth, float y, float x) => new() { Position = new[] { depth, y, x }, UV = new() { new[] { 0f, y } } };
        var mesh = new MeshData
        {
            Verts = new[] { V(0, 0, 0), V(0, 1, 0), V(1, 0, 0), V(1, 1, 0), V(0, 0.5f, 0.5f) },
            Indices = new[] { 0, 1, 2, 1, 3, 2, 0, 1, 4 },
        };
        var trim = new TrimResource();

        trim.UpdateFromMesh(mesh);

        // Only the outline heights 0 and 1 may become items; the cap's middle vertex must add no
        // item at 0.5.
        Assert.Equal(new[] { 0f, 1f }, trim.Items.Select(x => x.Y).OrderBy(x => x));
    }

    /// <summary>
    /// Ticks the first Build tag in the studio, saves, and reads the package back to find the tag
    /// in the catalog's common tags and its Build flag set.
    /// </summary>
    [Fact]
    public void BuildTagTickedOnTheSelectedObjectSwatchIsSavedWithItsCatalogFlag()
    {
        // An object project opened as the program opens it; the studio's tag view ticks a tag of
        // the Build category through IsChecked.
        string path = Path.Combine(work, "tagged.package");
        var package = new DBPFPackage(path);
        var catalog = new ObjectCatalogResource(new ResourceKey(ObjectCatalogResource.Type, 0, 0x1000));
        catalog.Read(new MemoryStream(ObjectCatalog()));
        package.Add(catalog);
        package.Add(new ObjectDefinitionResource(new ResourceKey(ObjectDefinitionResource.Type, 0, 0x1000)) { Name = "objectDoor_Blue" });
        package.Save();
        using var document = new StudioDocumentModel(S4SCLIWindow.Instance) { Package = new DBPFPackage(path) };
        // The first tag of the Build category is taken, whichever it is, and compared later by its
        // Value.
        var tag = ((ObjectCustomContentViewModel)document.StudioViewModel).TagManager.Categories.First(x => x.Category == TagCategory.Build).Tags.First();

        tag.IsChecked = true;
        document.Save();

        // The tick must survive the save and not be reset by it.
        Assert.True(tag.IsChecked);
        using var saved = new DBPFPackage(path);
        var tagged = saved.FetchResource<ObjectCatalogResource>(saved.FindAllByType(ObjectCatalogResource.Type).Single());
        Assert.Contains(tagged.Common.Tags, x => x.Tag == tag.Value);
        // Setting a Build tag also has to set the catalog's Build flag, not only add the tag.
        Assert.True(tagged.Unused2.Build);
    }

    /// <summary>
    /// Serialises a resource to bytes, used to snapshot the game's resources before cloning.
    /// </summary>
    private static byte[] Saved(IPackedResource resource)
    {
        using var stream = new MemoryStream();
        resource.Write(stream);
        return stream.ToArray();
    }

    /// <summary>
    /// Clones an object from an in-memory game package into a project, saves it, and reads it back
    /// to check the new keys, the links between them, the cloned names, and that the game's
    /// resources are unchanged. It then clones again without the model.
    /// </summary>
    [Fact]
    public void ObjectClonedThroughCloneEngineGetsNewInstancesKeepsItsLinksAndLeavesTheOriginal()
    {
        // The game's side: an object (definition and catalog entry) whose model links one level
        // of detail stored beside it, and the string table that names it.
        const ulong instance = 0x1000;
        var catalog = new ObjectCatalogResource(new ResourceKey(ObjectCatalogResource.Type, 0, instance));
        catalog.Read(new MemoryStream(ObjectCatalog()));
        var lod = new ModelLOD(new ResourceKey(ModelLOD.Type, 0, 0x3000)) { Version = 0x206, Meshes = new() };
        var model = new Model(new ResourceKey(Model.Type, 0, 0x2000));
        model.Lods.Add(new ModelLODEntry { Model = new ResourceLink { AccessLevel = LinkAccessLevel.Delayed, Resource = new ExternalResource(lod.Key) } });
        var definition = new ObjectDefinitionResource(new ResourceKey(ObjectDefinitionResource.Type, 0, instance))
        {
            Name = "objectChair_Blue",
            MaterialVariant = "Blue-materialVariant",
            Model = new() { new ResourceKey(model.Key) },
        };
        var names = new StringTable(new ResourceKey(StringTable.Type, 0, 0x55));
        // The names are keyed by the hashes read from the catalog layout, so the clone has to
        // carry them over under its new name hashes.
        names[catalog.Common.NameHash] = "Chair";
        names[catalog.Common.DescriptionHash] = "A chair";
        var game = new DBPFPackage();
        foreach (var resource in new IPackedResource[] { catalog, definition, model, lod, names })
            game.Add(resource);
        // Every game resource is serialised before cloning, so the loop at the end can prove the
        // clone changed none of them.
        var before = game.FindAll().ToDictionary(x => (IResourceKey)new ResourceKey(x), x => Saved(game.FetchResource<BasicResource>(x)));
        var files = new PackageResourceProvider(game);
        var strings = new StringTableCache();
        strings.InitGlobal(files);
        // The file table is moved to a database in the test folder; Dispose restores the program's
        // connection string.
        Sims4FileTable.ConnectionString = Path.Combine(work, "files.sqlite");
        var table = new Sims4FileTable();
        using (var db = table.CreateConnection())
            db.Insert(new ObjectContentMetadata { Instance = (long)instance, PrototypeId = catalog.PrototypeId.ToString("X16"), MetadataVersion = new ObjectContentMetadata().CurrentMetadataVersion() });

        var path = Path.Combine(work, "project.package");
        var project = new DBPFPackage(path);
        // The clone is written into an empty project that has a file name, then saved so the
        // checks below read what is on disk.
        CloneEngine.CloneObj(project, "salt", new CloneObjectOptions(), strings, files, table, instance, "creator", out _);
        project.Save();

        // Read back from the saved project, so the links are the ones written in its files.
        var saved = new DBPFPackage(path);
        // Fetches the single resource of a type; Single throws if the project holds none or more
        // than one.
        T One<T>(uint type) where T : class, IPackedResource, new() => saved.FetchResource<T>(saved.FindAllByType(type).Single());
        var newDefinition = One<ObjectDefinitionResource>(ObjectDefinitionResource.Type);
        var newCatalog = One<ObjectCatalogResource>(ObjectCatalogResource.Type);
        var newModel = One<Model>(Model.Type);
        // The definition and catalog entry must share one new instance, just as the originals
        // shared 0x1000.
        Assert.Equal(newDefinition.Key.Instance, newCatalog.Key.Instance);
        Assert.NotEqual(instance, newDefinition.Key.Instance);
        Assert.NotEqual(catalog.PrototypeId, newCatalog.PrototypeId);
        // The definition's model key must equal the cloned model's key exactly, so the link was
        // rewritten and not copied from the game.
        Assert.Equal(new ResourceKey(newModel.Key), new ResourceKey(newDefinition.Model.Single()));
        Assert.NotEqual(model.Key.Instance, newModel.Key.Instance);
        // The LOD key is read from the cloned model's link, then looked up in the project to prove
        // the linked LOD was written too.
        var newLod = newModel.Lods.Single().Model.Resource.Key;
        Assert.NotEqual(lod.Key.Instance, newLod.Instance);
        Assert.NotNull(saved.FindKey(newLod));
        var newNames = new StringTableCache();
        newNames.InitGlobal(new PackageResourceProvider(saved));
        // The cloned string table is loaded on its own, so "Chair" can only come from the project
        // under the new name hash.
        Assert.Equal("Chair", newNames.GetValue(newCatalog.Common.NameHash));
        foreach (var (key, bytes) in before)
            Assert.Equal(bytes, Saved(game.FetchResource<BasicResource>(key)));

        // Textures cloned without the model: the new object keeps the game's model.
        var textures_only = new DBPFPackage();
        // The second clone goes into an unsaved in-memory package and only swaps clone_model to
        // false.
        CloneEngine.CloneObj(textures_only, "salt", new CloneObjectOptions(clone_model: false), strings, files, table, instance, "creator", out _);
        var texturesDefinition = textures_only.FetchResource<ObjectDefinitionResource>(textures_only.FindAllByType(ObjectDefinitionResource.Type).Single());
        // The definition still names the game's model key, since the model was not cloned.
        Assert.Equal(new ResourceKey(model.Key), new ResourceKey(texturesDefinition.Model.Single()));
    }
}

// The studio jobs clone from the studio's mods as the game side, which another class may be
// reading at the same time, so they run while no other test does.
[Collection(nameof(AnimationProjectTests))]
public class CasStudioTests : IDisposable
{
    /// <summary>
    /// A fresh folder per test instance, created under the system temp folder with the given
    /// prefix.
    /// </summary>
    readonly string folder = Directory.CreateTempSubdirectory("cas-studio-").FullName;
    readonly string studio_mods = AppGlobals.StudioModsFolder;

    /// <summary>
    /// The program's mannequin factory is kept so Dispose can put it back.
    /// </summary>
    readonly Func<IResourceProvider, IMannequin> mannequin = PreviewRenderers.Mannequin;

    public CasStudioTests()
    {
        AppGlobals.StudioModsFolder = folder;
        // Every mannequin the studio asks for becomes a new Figure, whatever provider it is given.
        PreviewRenderers.Mannequin = _ => new Figure();
    }

    // The studio's preview figure, which the program draws with WPF: here it only takes the values.
    class Figure : IMannequin
    {
        /// <summary>
        /// Plain auto-properties, so the studio can set and read values. Focus and Render always
        /// return null, and the methods do nothing.
        /// </summary>
        public AgeGenderFlags AgeGender { get; set; }
        public Species Species { get; set; }
        public TagValue[] OccultTags { get; set; }
        public BodyType FocusBodyType { get; set; }
        public IMannequinPart Focus => null;
        public int LodLevel { get; set; }
        public object Render => null;
        public void InitializeParts() { }
        public void Update(CASPartResource casp) { }
        public void Dispose() { }
    }

    /// <summary>
    /// Restores the mods folder first and then reloads, so the global files no longer include this
    /// test's game package before its folder is deleted.
    /// </summary>
    public void Dispose()
    {
        AppGlobals.StudioModsFolder = studio_mods;
        PreviewRenderers.Mannequin = mannequin;
        AppModel.Instance.LoadMods();
        Directory.Delete(folder, true);
    }

    // The game's side: the given resources in a mod package.
    void Game(params IPackedResource[] resources)
    {
        // The package is disposed before LoadMods, so its file is complete and closed when the
        // mods are read.
        using (var mod = new DBPFPackage(Path.Combine(folder, "game.package")))
        {
            foreach (var resource in resources)
                mod.Add(resource);
            mod.Save();
        }
        // Reloading makes the resources visible through AppModel.Instance.GlobalFiles, which the
        // prototypes and the clone read from.
        AppModel.Instance.LoadMods();
    }

    // The picked items cloned by the feature into a new project, opened as MainWindow.LoadProject
    // opens it.
    async Task<StudioDocumentModel> CloneAndOpen(FeatureViewModel feature, FakeWindow fake, ICatalogItem[] picked)
    {
        // The answer to the save-file prompt is queued before CreateItem, which asks for the
        // project path while cloning.
        fake.Pick("GetSaveFilepath", Path.Combine(folder, "project.package"));
        await feature.CreateItem(picked);
        // The project is reopened from disk in a new document on the feature's window, not the one
        // CreateItem used.
        return new StudioDocumentModel(feature.Window) { Package = new DBPFPackage(Path.Combine(folder, "project.package")) };
    }

    /// <summary>
    /// Clones a part, adds a swatch, clears one colour and sets another, saves, and checks that
    /// both parts are on disk with their own colours.
    /// </summary>
    [Fact]
    public async Task CasPartClonedIntoAProjectGetsASwatchAndAColourInTheStudioAndSavesThem()
    {
        var part = new CASPartResource(new ResourceKey(CASPartResource.Type, 0, 0x7000));
        part.Read(new MemoryStream(CasTests.CasPart("yfTop_Test")));
        Game(part);
        var (window, fake) = FakeWindow.Create();
        // The prototype id is written as hex without padding, the form the metadata here carries.
        var proto = new CASPrototype(AppModel.Instance.GlobalFiles, new CASContentMetadata { Instance = 0x7000, PrototypeId = part.PrototypeId.ToString("X") });
        var feature = new CASFeatureViewModel(window, null) { CreateStandalone = true };
        using var document = await CloneAndOpen(feature, fake, new ICatalogItem[] { proto });

        // CreateStandalone makes the clone open as a CASStandalone studio; any other studio fails
        // the test here.
        var studio = Assert.IsType<CASStandalone>(document.StudioViewModel);
        var clone = studio.PartResource.Key;
        studio.AddSwatch();
        studio.SelectedSwatch.ClearColorB.Execute(null);
        studio.SelectedSwatch.ColorA = Color.FromArgb(255, 1, 2, 3);
        document.Save();

        using var saved = new DBPFPackage(document.Package.Filename);
        var parts = saved.FindAllByType(CASPartResource.Type).Select(x => saved.FetchResource<CASPartResource>(x)).ToArray();
        // Two parts are expected: the clone and the swatch added to it.
        Assert.Equal(2, parts.Length);
        Assert.NotEqual(0x7000ul, clone.Instance);
        // The cloned part keeps the swatch red 0xC0 from the CasPart layout, while the added
        // swatch has red 1 from Color.FromArgb(255, 1, 2, 3).
        Assert.Contains(parts, x => x.Key.Instance == clone.Instance && x.SwatchColors.Single().R == 0xC0);
        Assert.Contains(parts, x => x.Key.Instance != clone.Instance && x.SwatchColors.Single().R == 1);
    }

    [Fact]
    public async Task SwatchAddedToAPartWhoseDiffuseMapIsMissingKeepsItsKeyAndIsSaved()
    {
        var part = new CASPartResource(new ResourceKey(CASPartResource.Type, 0, 0x7000));
        part.Read(new MemoryStream(CasTests.CasPart("yfTop_Test")));
        // The diffuse map now names instance 0x3939, which no package holds, so the swatch has to
        // cope with a missing texture.
        part.DiffuseMap = new ResourceKey(DSTImageResource.Type, 0, 0x3939);
        Game(part);
        var (window, fake) = FakeWindow.Create();
        var proto = new CASPrototype(AppModel.Instance.GlobalFiles, new CASContentMetadata { Instance = 0x7000, PrototypeId = part.PrototypeId.ToString("X") });
        using var document = await CloneAndOpen(new CASFeatureViewModel(window, null) { CreateStandalone = true }, fake, new ICatalogItem[] { proto });

        var studio = Assert.IsType<CASStandalone>(document.StudioViewModel);
        // The key is taken before AddSwatch so the new swatch's diffuse map can be compared with
        // the clone's.
        var diffuse = new ResourceKey(studio.PartResource.DiffuseMap);
        studio.AddSwatch();
        document.Save();

        using var saved = new DBPFPackage(document.Package.Filename);
        var parts = saved.FindAllByType(CASPartResource.Type).Select(x => saved.FetchResource<CASPartResource>(x)).ToArray();
        Assert.Equal(2, parts.Length);
        // Both the clone and the new swatch must point at the same diffuse instance.
        Assert.All(parts, x => Assert.Equal(diffuse.Instance, x.DiffuseMap.Instance));
    }

    // Two stairs of the game, named in a game string table, cloned together into a new project
    // and opened in the studio.
    async Task<(StudioDocumentModel, StairsStandalone)> ClonedStairs()
    {
        var names = new StringTable(new ResourceKey(StringTable.Type, 0, 0x55));
        var game = new List<IPackedResource> { names };
        // Each stairs' name hash is its instance plus 0x100 and its description hash its instance
        // plus 0x200, so 0x1000 uses 0x1100 and 0x1200.
        foreach (var (instance, name) in new[] { (0x1000u, "Stairs"), (0x1001u, "Spiral stairs") })
        {
            var stairs = new StairsResource(new ResourceKey(StairsResource.Type, 0, instance)) { PrototypeId = instance };
            (stairs.Common.NameHash, stairs.Common.DescriptionHash) = (instance + 0x100, instance + 0x200);
            (names[instance + 0x100], names[instance + 0x200]) = (name, name + ", in wood");
            game.Add(stairs);
        }
        Game(game.ToArray());
        var (window, fake) = FakeWindow.Create();
        // NameKey is the same instance plus 0x100, matching the name hash stored in the stairs.
        var picked = new[] { 0x1000u, 0x1001u }.Select(x => new BuyBuildModelPrototype<StairsResource>(AppModel.Instance.GlobalFiles, new StairsContentMetadata { Instance = x, PrototypeId = x.ToString("X"), NameKey = x + 0x100 })).ToArray();
        // StandaloneSelected makes the clone open as a StairsStandalone, which the return asserts.
        var feature = new BuildFeatureViewModel(window, null) { StandaloneSelected = true };
        var document = await CloneAndOpen(feature, fake, picked);
        return (document, Assert.IsType<StairsStandalone>(document.StudioViewModel));
    }

    [Fact]
    public async Task BuildItemsClonedTogetherKeepTheirNamesAndTheStudioSavesAChangedDescription()
    {
        var (document, studio) = await ClonedStairs();
        using var _ = document;
        studio.Description = "Blue stairs";
        document.Save();

        using var saved = new DBPFPackage(document.Package.Filename);
        var clones = saved.FindAllByType(StairsResource.Type).Select(x => saved.FetchResource<StairsResource>(x)).ToArray();
        // Neither clone may keep a game instance.
        Assert.DoesNotContain(clones, x => x.Key.Instance is 0x1000 or 0x1001);
        var tables = saved.FindAllByType(StringTable.Type).Select(x => saved.FetchResource<StringTable>(x)).ToArray();
        // Every string table in the project must hold both names; Order sorts them, and "Spiral
        // stairs" comes before "Stairs".
        foreach (var table in tables)
            Assert.Equal(new[] { "Spiral stairs", "Stairs" }, clones.Select(x => table[x.Common.NameHash]).Order());
        // The changed description is looked up in the one table whose instance has a top byte of
        // zero, under the studio's description key.
        Assert.Equal("Blue stairs", tables.Single(x => x.Key.Instance >> 56 == 0)[studio.CatalogDescKey]);
    }

    [Fact]
    public async Task NamePriceAndTagEditedInTheStudioAreSavedWithTheSelectedSwatch()
    {
        var (document, studio) = await ClonedStairs();
        using var _ = document;
        studio.Name = "Blue stairs";
        studio.Price = 250;
        // Single fails unless exactly one tag across all categories has the value Color_Red.
        studio.TagManager.Categories.SelectMany(x => x.Tags).Single(x => x.Value == TagValue.Color_Red).IsChecked = true;
        document.Save();

        using var saved = new DBPFPackage(document.Package.Filename);
        // The clone is fetched by the selected swatch's key, so the edits must have gone to that
        // swatch.
        var clone = saved.FetchResource<StairsResource>(studio.SelectedSwatch.SwatchResource.Key);
        Assert.Equal((250, true), (clone.Common.SimoleonPrice, clone.Common.HasTag(TagValue.Color_Red)));
        // The name is checked in the table whose instance has a top byte of zero, the same one the
        // description test uses.
        var english = saved.FindAllByType(StringTable.Type).Select(x => saved.FetchResource<StringTable>(x)).Single(x => x.Key.Instance >> 56 == 0);
        Assert.Equal("Blue stairs", english[clone.Common.NameHash]);
    }

    // A part whose diffuse map, mesh (its material naming a normal map) and region map are the
    // game's, cloned into a new project and opened in the studio.
    async Task<(StudioDocumentModel, CASStandalone, FakeWindow)> ClonedPartWithMesh()
    {
        // Starts from the CasPart layout and replaces the diffuse map, region map and LOD mesh
        // with keys the game package below provides.
        var part = new CASPartResource(new ResourceKey(CASPartResource.Type, 0, 0x7000));
        part.Read(new MemoryStream(CasTests.CasPart("yfTop_Test")));
        part.DiffuseMap = new ResourceKey(DSTImageResource.Type, 0, 0x3333);
        part.RegionMap = new ResourceKey(RegionMap.Type, 0, 0x4444);
        part.Lods[0].LodModels[0] = new ResourceKey(GeometryResource.Type, 0, 0x2222);
        // An 8 x 8 picture converted to DDS serves as the game's diffuse map; the normal map
        // reuses the same data.
        var diffuse = new DSTImageResource(part.DiffuseMap) { DDS = TC.ConvertData("png", "dds", TC.CreateImage(8, 8, true).SaveBytes(), true) };
        var normal = new DSTImageResource(new ResourceKey(DSTImageResource.Type, 0, 0x5555)) { DDS = diffuse.DDS };
        var geometry = new GeometryResource(part.Lods[0].LodModels[0]) { Version = 14, Shader = ShaderType.SimSkinCAS };
        foreach (var (x, y) in new[] { (0f, 0f), (1f, 0f), (0f, 1f) })
            geometry.Vertices.Add(new Vertex { Position = new[] { x, y, 0.5f }, Normal = new[] { 0f, 0f, 1f }, UV = new() { new[] { x, y } } });
        geometry.VertexFormat.FromVertex(geometry.Vertices[0]);
        geometry.Indices.AddRange(new ushort[] { 0, 1, 2 });
        // The normal map is reachable only through the geometry's material, not through the part.
        geometry.Material.Items.Add(new ShaderData { Field = ShaderField.NormalMap, Typecode = ShaderFieldDataType.Texture, Texture = new ExternalResource(normal.Key) });
        var map = new RegionMap(part.RegionMap);
        // The region map's base entry lists the geometry key, so a re-keyed mesh has to be updated
        // there as well.
        map.Entries.Add(new RegionMapEntry { RegionType = CASPartRegion.Base, Models = new() { new ResourceKey(geometry.Key) } });
        Game(part, diffuse, normal, geometry, map);
        var (window, fake) = FakeWindow.Create();
        var proto = new CASPrototype(AppModel.Instance.GlobalFiles, new CASContentMetadata { Instance = 0x7000, PrototypeId = part.PrototypeId.ToString("X") });
        var document = await CloneAndOpen(new CASFeatureViewModel(window, null) { CreateStandalone = true }, fake, new ICatalogItem[] { proto });
        return (document, Assert.IsType<CASStandalone>(document.StudioViewModel), fake);
    }

    // A 16 x 32 picture as the user picks it.
    string Png(string name)
    {
        // The picture is 16 x 32, unlike the game's 8 x 8 textures, so the sizes read back show
        // that the import replaced them.
        string path = Path.Combine(folder, name + ".png");
        File.WriteAllBytes(path, TC.CreateImage(16, 32, true, new Color { A = 255, R = 10, G = 200, B = 30 }).SaveBytes());
        return path;
    }

    /// <summary>
    /// Single throws unless the saved project holds exactly one part.
    /// </summary>
    static CASPartResource SavedPart(DBPFPackage saved) => saved.FetchResource<CASPartResource>(saved.FindAllByType(CASPartResource.Type).Single());

    /// <summary>
    /// For each of the four texture types, imports a picture, exports it again, and finally checks
    /// the saved textures.
    /// </summary>
    [Fact]
    public async Task TexturesImportedOnAClonedSwatchAreExportedBackAndSavedWithTheProject()
    {
        var (document, studio, fake) = await ClonedPartWithMesh();
        using var _ = document;
        var swatch = studio.SelectedCASSwatch;
        var types = new[] { CASTextureType.Diffuse, CASTextureType.Shadow, CASTextureType.Specular, CASTextureType.Normal };
        foreach (var type in types)
        {
            // The texture slot is chosen by type; Single fails unless the swatch has exactly one
            // slot of that type.
            swatch.SelectedTexture = swatch.Textures.OfType<CASSwatchTexture>().Single(x => x.TextureType == type);
            fake.Pick("GetOpenFilepath", Png(type.ToString()));
            swatch.ImportTextureCommand.Execute(null);
            string exported = Path.Combine(folder, type + ".out.png");
            fake.Pick("GetSaveFilepath", exported);
            // Showing the written file afterwards needs a desktop's file browser.
            try { swatch.ExportTextureCommand.Execute(null); }
            catch (System.ComponentModel.Win32Exception) { }
            var picture = TC.CreateImage();
            picture.LoadFile(exported);
            // The exported file keeps the imported picture's height of 32.
            Assert.Equal(32, picture.Height);
        }
        document.Save();

        using var saved = new DBPFPackage(document.Package.Filename);
        var files = new PackageResourceProvider(saved);
        var part = SavedPart(saved);
        // The geometry is found through the part's LOD key, because the normal map is named only
        // by its material.
        var geometry = files.Find(part.Lods.Single().LodModels.Single()).Data<GeometryResource>();
        var keys = new[] { part.DiffuseMap, part.ShadowMap, part.SpecularMap, geometry.Material.Items.Single(x => x.Field == ShaderField.NormalMap).Texture.Key };
        foreach (var handle in keys.Select(files.Find))
        {
            // The resource type decides which class decodes the image: RLE2, RLES, or DST for
            // anything else.
            Sims4Image image = handle.Type == RLE2ImageResource.Type ? handle.Data<RLE2ImageResource>()
                : handle.Type == RLESImageResource.Type ? handle.Data<RLESImageResource>() : handle.Data<DSTImageResource>();
            Assert.Equal((16, 32), (image.Bitmap.Width, image.Bitmap.Height));
        }
    }

    /// <summary>
    /// A second swatch gets a shadow key of its own (group 0x80000000, instance 0x8888). The shadow
    /// is then imported on the first swatch, which has none, and the second must keep its own.
    /// </summary>
    [Fact]
    public async Task ShadowImportedOnASwatchWithoutOneLeavesAnotherSwatchsOwnShadow()
    {
        var (document, studio, fake) = await ClonedPartWithMesh();
        using var _ = document;
        var first = studio.SelectedCASSwatch;
        studio.AddSwatch();
        var other = studio.SelectedCASSwatch;
        other.CASPart.ShadowMap = new ResourceKey(RLE2ImageResource.Type, 0x80000000, 0x8888);
        // The first swatch is selected again, because AddSwatch selected the new one.
        studio.SelectedSwatch = first;
        first.SelectedTexture = first.Textures.OfType<CASSwatchTexture>().Single(x => x.TextureType == CASTextureType.Shadow);
        fake.Pick("GetOpenFilepath", Png("shadow"));
        first.ImportTextureCommand.Execute(null);
        document.Save();

        using var saved = new DBPFPackage(document.Package.Filename);
        var parts = saved.FindAllByType(CASPartResource.Type).Select(x => saved.FetchResource<CASPartResource>(x)).ToArray();
        Assert.Equal(0x8888ul, parts.Single(x => x.Key.Instance == other.CASPart.Key.Instance).ShadowMap.Instance);
        // The first swatch's shadow is no longer the empty key it had before the import.
        Assert.NotEqual(0ul, parts.Single(x => x.Key.Instance == first.CASPart.Key.Instance).ShadowMap.Instance);
    }

    /// <summary>
    /// Imports a thumbnail picture and checks that the saved part's variant thumbnail names a DST
    /// image 16 pixels wide.
    /// </summary>
    [Fact]
    public async Task SwatchThumbnailImportedInTheStudioIsSavedAndNamedByThePart()
    {
        var (document, studio, fake) = await ClonedPartWithMesh();
        using var _ = document;
        fake.Pick("GetOpenFilepath", Png("thumbnail"));
        studio.SelectedCASSwatch.SwatchThumbnailImage.ImportVariantThumbnailCommand.Execute(null);
        document.Save();

        using var saved = new DBPFPackage(document.Package.Filename);
        var thumbnail = new PackageResourceProvider(saved).Find(DSTImageResource.Type, SavedPart(saved).VariantThumb.Instance);
        Assert.Equal(16, thumbnail.Data<DSTImageResource>().Bitmap.Width);
    }

    /// <summary>
    /// Ticks an occult tag, sets the body type to Hat, and turns off Elder and Male, then checks
    /// the saved part.
    /// </summary>
    [Fact]
    public async Task TagsBodyTypeAndAgesEditedInTheStudioAreSavedWithThePart()
    {
        var (document, studio, _) = await ClonedPartWithMesh();
        using var __ = document;
        var categories = studio.Categorization;
        categories.AvailableCategories.SelectMany(x => x.Tags).Single(x => x.Value == TagValue.Occult_Alien).IsChecked = true;
        categories.SelectedBodyType = categories.BodyTypes.Single(x => x.BodyType == BodyType.Hat);
        categories.Elder = false;
        categories.Male = false;
        document.Save();

        using var saved = new DBPFPackage(document.Package.Filename);
        var part = SavedPart(saved);
        Assert.Contains(part.Tags, x => x.Category == TagCategory.Occult && x.TagValue == TagValue.Occult_Alien);
        // Choosing a body type also sets the additional texture space to the same value.
        Assert.Equal((BodyType.Hat, BodyType.Hat), (part.BodyType, part.AdditionalTextureSpace));
        // Female and Adult come from the CasPart layout and must survive clearing Elder and Male.
        Assert.Equal((false, false, true, true), (part.AgeGender.Elder, part.AgeGender.Male, part.AgeGender.Female, part.AgeGender.Adult));
    }

    /// <summary>
    /// Exports the selected LOD's mesh to Blender and imports it back, then checks that the saved
    /// part points at a new mesh that keeps the three vertices and is listed in the region map.
    /// </summary>
    [Fact]
    public async Task LodMeshExportedToBlenderAndImportedBackIsSavedWithItsRegionMap()
    {
        var (document, studio, _) = await ClonedPartWithMesh();
        using var _ = document;
        // The same executable that CasTests uses, found next to the test binaries.
        var blender = new BlenderUtilities(Path.Combine(AppContext.BaseDirectory, OperatingSystem.IsWindows() ? "blender.exe" : "blender"));
        string scene = Path.Combine(folder, "part.blend");
        studio.SelectedLod.ExportMesh(blender, scene);
        studio.SelectedLod.ImportMesh(blender, scene);
        document.Save();

        using var saved = new DBPFPackage(document.Package.Filename);
        var files = new PackageResourceProvider(saved);
        var part = SavedPart(saved);
        var mesh = part.Lods.Single().LodModels.Single();
        // Importing gives the mesh a new instance in place of the game's 0x2222.
        Assert.NotEqual(0x2222ul, mesh.Instance);
        Assert.Equal(3, files.Find(mesh).Data<GeometryResource>().Vertices.Count);
        // The region map's single entry must list the new mesh key, so the map was updated along
        // with the part.
        Assert.Equal(new ResourceKey(mesh), files.Find(part.RegionMap).Data<RegionMap>().Entries.Single().Models.Single());
    }
}
