/*
 * Round-trip tests for the package file and the resource classes. Each test builds a package or
 * resource, saves or writes it, then reads it back through a fresh object and compares keys,
 * compression and bytes. Package files go into a temporary folder made for each test class
 * instance and deleted with everything in it by Dispose. Parallel test runs are turned off for the
 * whole assembly, so tests that touch the single app model, settings or console run one after
 * another. LinkedResourceTests checks that a geometry model keeps its external LOD link and its
 * bounds across a write and a read.
 */
using System.Text;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Warehouse;
using Xunit;

// The program makes its one AppModel, settings and console at start on one thread; so do the tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolneNia.Tests;

/// <summary>
/// xUnit makes a new instance for every test, so each test gets its own temporary folder from the
/// field initializer, and Dispose removes it afterwards.
/// </summary>
public class PackageTests : IDisposable
{
	/// <summary>
	/// CreateTempSubdirectory adds a random suffix to the "pkgtest" prefix, so folders made by
	/// different instances do not collide.
	/// </summary>
	readonly string folder = Directory.CreateTempSubdirectory("pkgtest").FullName;

	/// <summary>
	/// Recursive delete, so every package a test saved goes with the folder.
	/// </summary>
	public void Dispose() => Directory.Delete(folder, true);

	/// <summary>
	/// Group is always 0, so a test can look the resource up again with new ResourceKey(type, 0,
	/// instance).
	/// </summary>
	static BasicResource Raw(uint type, ulong instance, byte[] data) =>
		new BasicResource(new ResourceKey(type, 0, instance)) { Data = data };

	/// <summary>
	/// Repeats s the given number of times and encodes it as ASCII; "compress me " repeated 200
	/// times gives 2400 bytes built from one 12-byte pattern, which compresses well.
	/// </summary>
	static byte[] Text(string s, int times) => Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat(s, times)));

	[Fact]
	public void SavedPackageReadsBackKeysAndBytes()
	{
		// The path does not exist yet; the package starts empty and Save creates the file.
		var path = Path.Combine(folder, "two.package");
		var package = new DBPFPackage(path);
		package.Add(Raw(0x545AC67A, 1, Text("compress me ", 200)), DBPFCompressionType.Zlib);
		package.Add(Raw(0x00B2D882, 2, new byte[] { 1, 2, 3 }), DBPFCompressionType.Uncompressed);
		package.Save();

		// A new DBPFPackage on the same path reads the index and data back from disk rather than
		// from the object that wrote them.
		var reopened = new DBPFPackage(path);
		Assert.Equal(2, reopened.EntryCount);
		var big = reopened.FindKey(new ResourceKey(0x545AC67A, 0, 1));
		Assert.Equal(DBPFCompressionType.Zlib, big.CompressionType);
		// A stored Size below SizeDecompressed shows that Zlib really shrank the 2400 bytes
		// instead of storing them as they were.
		Assert.True(big.Size < big.SizeDecompressed);
		// FetchResource accepts either the index entry found here or a bare key, as the next
		// assertion shows, and gives back the decompressed bytes.
		Assert.Equal(Text("compress me ", 200), reopened.FetchResource<BasicResource>(big).Data);
		Assert.Equal(new byte[] { 1, 2, 3 }, reopened.FetchResource<BasicResource>(new ResourceKey(0x00B2D882, 0, 2)).Data);
	}

	[Fact]
	public void ReplacedAndRemovedResourcesSurviveSaveAndReopen()
	{
		var path = Path.Combine(folder, "edit.package");
		var package = new DBPFPackage(path);
		package.Add(Raw(1, 1, Text("one", 10)));
		package.Add(Raw(1, 2, Text("two", 10)));
		package.Add(Raw(1, 3, Text("three", 10)));
		package.Save();

		// A second package object on the same file makes the edits: Add with a key that already
		// exists replaces that resource, and Remove drops instance 2.
		var edit = new DBPFPackage(path);
		edit.Add(Raw(1, 1, Text("replaced", 10)));
		edit.Remove(new ResourceKey(1, 0, 2));
		edit.Save();

		var reopened = new DBPFPackage(path);
		// Entry order in the saved index is not relied on, so the instances are sorted before they
		// are compared.
		Assert.Equal(new ulong[] { 1, 3 }, reopened.Entries.Select(x => x.Instance).OrderBy(x => x));
		Assert.Equal(Text("replaced", 10), reopened.FetchResource<BasicResource>(new ResourceKey(1, 0, 1)).Data);
		Assert.Equal(Text("three", 10), reopened.FetchResource<BasicResource>(new ResourceKey(1, 0, 3)).Data);
	}

	[Fact]
	public void NameSetInAPackageWithoutANameMapIsSaved()
	{
		var path = Path.Combine(folder, "named.package");
		// The new package has no name map; SetName has to create one so that the name is written
		// by Save.
		var package = new DBPFPackage(path);
		package.Add(Raw(1, 1, Text("one", 10)));
		package.SetName(1, "first");
		package.Save();

		// GetName looks the name up by instance alone, here 1.
		Assert.Equal("first", new DBPFPackage(path).GetName(1));
	}

	[Fact]
	public void RefPackCompressedResourceRoundTrips()
	{
		var path = Path.Combine(folder, "refpack.package");
		// The 6600 bytes of repeated text are followed by 3000 bytes of i * 7 mod 251 (0, 7, 14,
		// ...), which restart only every 251 bytes, so the data mixes long repeats with stretches
		// that repeat less often.
		var data = Text("refpack refpack data, ", 300).Concat(Enumerable.Range(0, 3000).Select(i => (byte)(i * 7 % 251))).ToArray();
		var package = new DBPFPackage(path);
		package.Add(Raw(2, 9, data), DBPFCompressionType.InternalCompression);
		package.Save();

		var reopened = new DBPFPackage(path);
		var entry = reopened.FindKey(new ResourceKey(2, 0, 9));
		Assert.Equal(DBPFCompressionType.InternalCompression, entry.CompressionType);
		// The stored size is compared with the raw array itself, because the entry is checked
		// against the input and not against a decompressed size.
		Assert.True(entry.Size < data.Length);
		Assert.Equal(data, reopened.FetchResource<BasicResource>(entry).Data);
	}

	[Fact]
	public void FileThatIsNotAPackageIsRefused()
	{
		var path = Path.Combine(folder, "text.package");
		// Plain text has no package header; the constructor wraps the refusal in
		// PackageLoadException, and the inner NotASimsPackageException still refers to the package
		// it refused.
		File.WriteAllText(path, "this is plainly not a package file");
		var e = Assert.Throws<PackageLoadException>(() => new DBPFPackage(path));
		var inner = Assert.IsType<NotASimsPackageException>(e.InnerException);
		Assert.NotNull(inner.Package);
	}

	// A resource the program opens through the resource class map and writes back unchanged keeps
	// its bytes: a walkstyle (key line, BOM, XML), a class that declares only its type id, world
	// data with an object's model key, a magalog's protobuf key list, a pet coat pattern (its
	// layers and flags made by the keyed constructor), a record bundle with no records, blend
	// geometry whose second LOD points back at its first vector, blend geometry whose last vertex
	// carries a position, RNDP (three lists, counts in one header), slots whose second routing
	// slot alone has an offset, a version 8 spandrel whose season fields are zero, a version 12
	// region description (household list, then its last byte), and a sculpt set list with no sets.
	[Theory]
	[InlineData(0x27C01D95u, "61620D0AEFBBBF3C772F3E")]
	[InlineData(0x12952634u, "010203")]
	[InlineData(0x810A102Du, "4F4D4753280000004F4D4752200000004F424A20180000004D4F444C1000000008070605040302011122334455667788")]
	[InlineData(0xB91E18DBu, "0C000000080000000A06080510061807010000000000000001000000010000000900000000000000010000000000000000000000")]
	[InlineData(0xC4DFAE6Du, "0100000010000000020000000000803F030004000000000000000500000006000000010100000007000000000000000000FFFF01000000080009000000")]
	[InlineData(0x3E9AA27Cu, "4C444E42010000000000000000000000000000002800000034000000280000000000000028000000000000000000000000000000000000")]
	[InlineData(0x067CAA11u, "0300000001000000000000000000000001000000010000000000000011AA7C06000000002C000000600000004247454F00060000040000000500000003000000000000000300000002000000000000000200000001000000000000000000000000000000000000000000000000000000010005000000FDFF0000409F0080008080BE00800080C0DD00800080")]
	[InlineData(0x067CAA11u, "0300000001000000000000000000000001000000010000000000000011AA7C06000000002C000000540000004247454F0006000004000000020000000200000000000000020000000200000000000000000000000000000000000000000000000000000000000000000000000000000001000500409F0080008080BE00800080")]
	[InlineData(0x9917EACDu, "03000000010000000000000000000000010000000100000000000000CDEA1799000000002C0000001E000000524E445002000000070102010000803F0000004003040500030405000607")]
	[InlineData(0xD3044521u, "03000000010000000000000000000000010000000100000000000000214504D3000000002C000000C000000052534C540A0000000200000000000000000000000000000000000000111111112222222200000000000000000000803F000000000000000000000000000000000000803F000000000000000000000000000000000000803F000000000000803F000000000000000000000000000000000000803F000000000000000000000000000000000000803F0000000002000000000000000000000000000000000000000000000000000000000000000000803F00000000000000000000000000000000")]
	[InlineData(0x3F0C529Au, "080000000A000000000000000000000000000000000000000000000000000000000000800000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000807060504030201331266010000000000000000000000003312660100000000000000000000000033126601000000000000000000000000331266010000000000000000000000003312660100000000000000000000000033126601000000000000000000000000331266010000000000000000000000000000000000")]
	[InlineData(0xD65DAFF9u, "0C00000001000000020000000300000004000000050000000000000006000000000000000000803F000000400000003F070809000000000000000A000000000000000000803E01000B000000000000000C000000000000000D000000000000000E000000000000000F000000000000001000000000000000110000000000000001120000000000000005")]
	[InlineData(0x010FAF71u, "020000000000000003000000")]
	public void ResourceReadAndWrittenUnchangedKeepsItsBytes(uint type, string hex)
	{
		// The hex gives the exact input bytes; the key's type alone chooses which resource class
		// the class map returns.
		var bytes = Convert.FromHexString(hex);
		var resource = WarehouseResourceClassMap.Instance.GetResourceInstance(new ResourceKey(type, 0, 1));
		// Read parses the whole stream into the resource's fields, and Write must then give back
		// the same bytes, so any field that Read drops or changes shows up as a mismatch.
		resource.Read(new MemoryStream(bytes));

		var written = new MemoryStream();
		resource.Write(written);
		Assert.Equal(bytes, written.ToArray());
	}

	[Fact]
	public void CutoutPointListEditedKeepsItsLoopsApart()
	{
		// Two closed triangles; the generated text repeats each shared point and puts a blank line
		// between the loops. One point is moved in the text and the text is set back.
		var cutout = new SolneNia.Shared.ModelCutoutResource();
		// In each loop, edge i runs from point i (PointB) to point i + 1 mod 3 (PointA); for i = 2
		// in the second loop that joins (2, 3) back to (2, 2) and closes the triangle.
		foreach (var loop in new[] { new[] { (0f, 0f), (1f, 0f), (0f, 1f) }, new[] { (2f, 2f), (3f, 2f), (2f, 3f) } })
			for (int i = 0; i < 3; i++)
				cutout.Edges.Add(new SolneNia.Shared.ModelCutoutResource.Edge
				{
					PointB = new System.Numerics.Vector3(loop[i].Item1, loop[i].Item2, 0),
					PointA = new System.Numerics.Vector3(loop[(i + 1) % 3].Item1, loop[(i + 1) % 3].Item2, 0),
				});
		// Replace changes every occurrence of the point (3, 2) in the text, including its repeat
		// where two edges meet.
		var text = cutout.PointListText.Replace("3 2", "4 2");

		cutout.PointListText = text;

		// Setting the text rebuilds the edges: there are still six, none starts and ends at the
		// same point, and none crosses between loops. The first triangle lies left of x = 2 and
		// the moved second one at or right of it, so X < 2 must agree at both ends of every edge.
		Assert.Equal(6, cutout.Edges.Count);
		Assert.DoesNotContain(cutout.Edges, x => x.PointA == x.PointB || (x.PointA.X < 2) != (x.PointB.X < 2));
		// The text generated from the rebuilt edges equals the text that was set, so parsing and
		// generating agree.
		Assert.Equal(text, cutout.PointListText);
	}
}

public class LinkedResourceTests
{
	[Fact]
	public void BlockContainerKeepsExternalLinksAndBytes()
	{
		// The LOD key uses ModelLOD's own type id and instance 0x1234, so the link read back can
		// be compared by its key.
		var lodKey = new ResourceKey(SolneNia.Data.IO.BuyBuild.Geometry.ModelLOD.Type, 0, 0x1234);
		var model = new SolneNia.Data.IO.BuyBuild.Geometry.Model();
		model.Lods.Add(new SolneNia.Data.IO.BuyBuild.Geometry.ModelLODEntry
		{
			Model = new ResourceLink { AccessLevel = LinkAccessLevel.External, Resource = new ExternalResource(lodKey) }
		});
		// The model holds a second list besides its LODs, and its Max corner (4, 5, 6) is checked
		// after the read.
		model.ExtraBounds.Add(new SolneNia.Data.IO.Core.Geometry.BoundingBox { Min = new System.Numerics.Vector3(1, 2, 3), Max = new System.Numerics.Vector3(4, 5, 6) });
		var written = new MemoryStream();
		// The link has External access, so what the read has to recover is the LOD's key, not any
		// resource data.
		model.Write(written);

		var read = new SolneNia.Data.IO.BuyBuild.Geometry.Model();
		// The stream is rewound before reading; Position equal to Length afterwards shows that
		// Read used every written byte and left none over.
		written.Position = 0;
		read.Read(written);
		Assert.Equal(written.Length, written.Position);
		var link = Assert.Single(read.Lods).Model;
		Assert.Equal(LinkAccessLevel.External, link.AccessLevel);
		Assert.Equal(lodKey, link.Resource.Key);
		Assert.Equal(new System.Numerics.Vector3(4, 5, 6), Assert.Single(read.ExtraBounds).Max);

		// Writing the model that was read must give the first bytes back exactly.
		var again = new MemoryStream();
		read.Write(again);
		Assert.Equal(written.ToArray(), again.ToArray());
	}
}
