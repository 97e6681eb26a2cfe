/*
 * Checks how pictures become game textures and come back out. PNG files are either imported
 * through a package view model or converted directly with TC. The test then compares what is
 * stored (the DDS FourCC at byte 84, a format magic, the mip count at byte 28) and what exports
 * back against the source. Each test gets a fresh temporary folder: xUnit builds one instance per
 * test, and Dispose deletes that folder. Import saves and reopens project.package there, and
 * exports land beside it as out.png. Pixel comparisons allow zero error for lossless formats and a
 * larger per-channel error for block-compressed or JPEG ones.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Gibbed.Draneto.TextureCompress;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using SolneNia.ViewModels.Warehouse;
using Xunit;

namespace SolneNia.Tests;

// Pictures are made here: 64x32 gradients whose left quarter is clear, second quarter opaque and
// right half ramps its alpha up, so DDS blocks of every kind occur. Files go in and out of a
// package through the Warehouse, as its import and export commands do once a file is picked.
public class ImageTests : IDisposable
{
	/// <summary>
	/// One folder per test instance, and every file a test writes lands here: in.png,
	/// project.package, out.png and the pack output. Dispose removes them all together.
	/// </summary>
	readonly string folder = Directory.CreateTempSubdirectory("solnenia-images-").FullName;

	public void Dispose() => Directory.Delete(folder, true);

	static Bitmap Picture(bool alpha)
	{
		var bmp = new Bitmap(64, 32, alpha ? PixelFormat.Format32bppArgb : PixelFormat.Format24bppRgb);
		// Red is x*4 (0 to 252), green is y*8 (0 to 248) and blue is 255-x*2. Without alpha every
		// pixel has alpha 255. With alpha, columns 0-15 are 0, 16-31 are 255, and from 32 the
		// alpha is (x-32)*8, so x=48 gives 128, the first column of that half whose colour
		// AssertClose checks.
		for (var y = 0; y < 32; y++)
			for (var x = 0; x < 64; x++)
				bmp.SetPixel(x, y, Color.FromArgb(!alpha || x >= 16 && x < 32 ? 255 : x < 16 ? 0 : (x - 32) * 8, x * 4, y * 8, 255 - x * 2));
		return bmp;
	}

	internal static byte[] Png(Bitmap bmp)
	{
		using var ms = new MemoryStream();
		bmp.Save(ms, ImageFormat.Png);
		return ms.ToArray();
	}

	static Bitmap Load(byte[] png) => new Bitmap(new MemoryStream(png));

	/// <summary>
	/// A DDS file is the 4-byte magic followed by the 124-byte header, and the pixel format's
	/// FourCC sits at byte 84. The uncompressed case below expects this value to be 0.
	/// </summary>
	static uint FourCCOf(byte[] dds) => BitConverter.ToUInt32(dds, 84);

	string Save(string name, Bitmap bmp)
	{
		var path = Path.Combine(folder, name);
		File.WriteAllBytes(path, Png(bmp));
		return path;
	}

	/// <summary>
	/// Each call wraps a new DBPFPackage on the same path, so a call made after Save reads what was
	/// written to disk, not the earlier in-memory state.
	/// </summary>
	WarehousePackageViewModel Open() => new(S4SCLIWindow.Instance, new DBPFPackage(Path.Combine(folder, "project.package")));

	// Adds a resource of the type to the project, imports the file into it and saves; returns the
	// resource as the reopened project reads it.
	WarehouseResourceViewModelBase Import<T>(string file)
	{
		var warehouse = Open();
		var add = warehouse.AddResourceViewModel;
		add.SelectedType = add.Types.First(x => x.Type == typeof(T));
		add.Instance = 0xAA;
		warehouse.AddResourceAction();
		// Assert.Single both checks that AddResourceAction added exactly one resource and hands
		// that resource to ImportResource.
		warehouse.ImportResource(Assert.Single(warehouse.Resources), file);
		warehouse.Package.Save();
		return Assert.Single(Open().Resources);
	}

	/// <summary>
	/// Only valid for resources whose Data is a BasicResource; it yields the bytes the package
	/// stores, not the decoded picture.
	/// </summary>
	static byte[] Stored(WarehouseResourceViewModelBase resource) => ((BasicResource)resource.Data).Data;

	/// <summary>
	/// Export returns the path it wrote, and the picture is read back from there. Files written
	/// beside it, such as the RLES mask, stay in the folder for the test to load.
	/// </summary>
	Bitmap ExportPng(WarehouseResourceViewModelBase resource) => Load(File.ReadAllBytes(resource.Export(Path.Combine(folder, "out.png"), true)));

	// Colour is compared where the source is opaque enough to carry it; alpha everywhere.
	static void AssertClose(Bitmap expected, Bitmap actual, int colorError, int alphaError)
	{
		Assert.Equal(expected.Size, actual.Size);
		for (var y = 0; y < expected.Height; y++)
			for (var x = 0; x < expected.Width; x++)
			{
				Color e = expected.GetPixel(x, y), a = actual.GetPixel(x, y);
				Assert.True(Math.Abs(e.A - a.A) <= alphaError, $"alpha at {x},{y}: {e} vs {a}");
				// For Picture(true) this skips the colour check in columns 0-15 and 32-47, whose
				// alpha is 0 to 120.
				if (e.A >= 128)
					Assert.True(Math.Abs(e.R - a.R) <= colorError && Math.Abs(e.G - a.G) <= colorError && Math.Abs(e.B - a.B) <= colorError, $"colour at {x},{y}: {e} vs {a}");
			}
	}

	[Theory]
	[InlineData(true, 0x35545844u)] // DXT5
	[InlineData(false, 0x31545844u)] // DXT1
	public void PngImportedAsDdsExportsWithinBlockError(bool alpha, uint fourcc)
	{
		var source = Picture(alpha);

		var resource = Import<DDSImageResource>(Save("in.png", source));

		// Opaque pictures are expected to be stored as DXT1 and pictures with alpha as DXT5, as
		// named by the FourCCs in the InlineData.
		Assert.Equal(fourcc, FourCCOf(Stored(resource)));
		// Allows 12 per colour channel and 4 for alpha, the same lossy block tolerances used by
		// the other DXT round trips here.
		AssertClose(source, ExportPng(resource), 12, 4);
	}

	[Fact]
	public void PackConvertsAPictureToTheTextureAndUnpackWritesTheTexture()
	{
		var source = Picture(true);
		var package = Path.Combine(folder, "mod.package");
		// The file name gives type, group and instance separated by '!'. Pack turns the PNG into
		// that resource, and unpack names its output from the same key plus the resource class and
		// a .dds extension.
		S4SCLI.Run(new[] { "-pack", package, Save("B6C8B6A0!00000000!00000000000000AA.png", source) });
		S4SCLI.Run(new[] { "-unpack", package, Path.Combine(folder, "out") });

		var dds = File.ReadAllBytes(Path.Combine(folder, "out", "B6C8B6A0!00000000!00000000000000AA.DDSImageResource.dds"));
		AssertClose(source, Load(TC.ConvertData("dds", "png", dds)), 12, 4);
	}

	[Fact]
	public void UncompressedAndLuminanceDdsKeepPixelsExactly()
	{
		var source = Picture(true);
		// Converting to .lrle with true yields an uncompressed DDS (FourCC 0), which must decode
		// to exactly the source pixels.
		var uncompressed = TC.ConvertData(".png", ".lrle", Png(source), true);
		Assert.Equal(0u, FourCCOf(uncompressed));
		AssertClose(source, Load(TC.DDS.DecompressImage(uncompressed).SaveBytes()), 0, 0);

		// Row 5 is arbitrary: on any row each pixel should come back as an opaque gray equal to
		// the source's red value x*4, whatever its alpha or other channels.
		var gray = Load(TC.DDS.DecompressImage(TC.ConvertData("png", "L8", Png(source), false)).SaveBytes());
		for (var x = 0; x < 64; x++)
			Assert.Equal(Color.FromArgb(255, x * 4, x * 4, x * 4), gray.GetPixel(x, 5));
	}

	[Fact]
	public void AOnePixelPictureBecomesATextureWithItsPixel()
	{
		// A picture smaller than one 4x4 block must still convert and decode to its single pixel
		// within block error.
		var source = new Bitmap(1, 1, PixelFormat.Format32bppArgb);
		source.SetPixel(0, 0, Color.FromArgb(255, 200, 100, 40));
		var dds = TC.ConvertData("png", "dds", Png(source), false);
		AssertClose(source, Load(TC.ConvertData("dds", "png", dds)), 12, 4);
	}

	[Fact]
	public void ConvertDataPassesSameFormatThroughAndDdsRefusesOtherData()
	{
		var data = new byte[] { 1, 2, 3 };
		// Formats treated as the same return the very array passed in, not a copy. An empty source
		// gives null, and DecompressImage throws FormatException on 200 zero bytes.
		Assert.Same(data, TC.ConvertData(".DDS", ".lrle", data, false));
		Assert.Null(TC.ConvertData(".png", ".dds", new byte[0], false));
		Assert.Throws<FormatException>(() => TC.DDS.DecompressImage(new byte[200]));
	}

	[Fact]
	public void Rle2TextureRoundTrips()
	{
		var source = Save("in.png", Picture(true));
		// The DDS is made from the same file first. The export is then compared exactly with that
		// DDS decoded, not with the source, since both carry the same compression error.
		var dds = TC.ConvertData(source, ".dds", true);

		var resource = Import<RLE2ImageResource>(source);

		Assert.Equal(0x32454C52u, BitConverter.ToUInt32(Stored(resource), 4)); // RLE2
		AssertClose(Load(TC.ConvertData("dds", "png", dds)), ExportPng(resource), 0, 0);
		// The mip count at byte 28 of the DDS header must survive the RLE2 encoding unchanged.
		Assert.Equal(BitConverter.ToUInt32(dds, 28), BitConverter.ToUInt32(((Sims4Image)resource.Data).RawImageData, 28)); // mip count
	}

	[Fact]
	public void Rle2RefusesTexturesThatAreNotDxt5()
	{
		// Without alpha the picture converts to DXT1. RLE2 refuses it but still reports the parsed
		// header, whose width is 64.
		var dxt1 = TC.ConvertData(".png", ".dds", Png(Picture(false)), false);
		var ex = Assert.Throws<RLEImageException>(() => new RLE2ImageResource { DDS = dxt1 });
		Assert.Equal(RLEErrorCode.NotDXT5, ex.ErrorCode);
		Assert.Equal(64, ex.Header.Width);
	}

	[Fact]
	public void LrleTextureIsStoredEncodedAndExportsItsPixels()
	{
		var source = Picture(true);

		var resource = Import<LRLEImageResource>(Save("in.png", source));

		Assert.Equal(0x454C524Cu, BitConverter.ToUInt32(Stored(resource), 0)); // LRLE
		AssertClose(source, ExportPng(resource), 0, 0);
	}

	[Fact]
	public void LrleImportOfADdsWithFewerMipsThanTheFullChainKeepsItsPixels()
	{
		var source = Picture(true);
		var dds = TC.ConvertData(".png", ".lrle", Png(source), true);
		BitConverter.GetBytes(1u).CopyTo(dds, 28); // mip count: the first mip alone

		// With the mip count set to 1, the data is cut to the 128-byte header plus one 64x32 level
		// at 4 bytes per pixel (8192 bytes), so no further levels follow.
		var resource = new LRLEImageResource { RawImageData = dds.Take(128 + 64 * 32 * 4).ToArray() };

		AssertClose(source, Load(resource.Bitmap.SaveBytes()), 0, 0);
	}

	[Fact]
	public void RlesTextureKeepsItsMask()
	{
		var mask = new Bitmap(64, 32, PixelFormat.Format32bppArgb);
		for (var y = 0; y < 32; y++)
			for (var x = 0; x < 64; x++)
				mask.SetPixel(x, y, Color.FromArgb(255, y * 8, 255 - y * 8, 0));
		var source = Picture(true);
		// The mask is found by its name next to in.png, and export writes it as out.mask.png next
		// to out.png.
		Save("in.mask.png", mask);

		var resource = Import<RLESImageResource>(Save("in.png", source));

		AssertClose(source, ExportPng(resource), 12, 4);
		// Mask blocks under clear texture blocks are not kept.
		using var keptMask = mask.Clone(new Rectangle(16, 0, 48, 32), mask.PixelFormat);
		using var storedMask = Load(File.ReadAllBytes(Path.Combine(folder, "out.mask.png")));
		// Only columns 16-63 are compared, with colour within 12 and alpha exact.
		AssertClose(keptMask, storedMask.Clone(new Rectangle(16, 0, 48, 32), storedMask.PixelFormat), 12, 0);
	}

	[Fact]
	public void DstTextureIsStoredShuffledAndReadBack()
	{
		var dds = TC.ConvertData(".png", ".dds", Png(Picture(true)), true);
		var resource = new DSTImageResource { DDS = dds };
		using var ms = new MemoryStream();
		resource.Write(ms);
		var written = ms.ToArray();
		// Writing must give the FourCC DST5 and block bytes after the 128-byte header that differ
		// from the DDS. Reading must undo this byte for byte.
		Assert.Equal(0x35545344u, FourCCOf(written)); // DST5
		Assert.NotEqual(dds.Skip(128), written.Skip(128));

		var stored = new DSTImageResource();
		stored.Read(new MemoryStream(written));
		Assert.Equal(dds, stored.DDS);
		Assert.Equal("DXT5 64x32 (Mipmaps)", stored.DisplayName);
	}

	[Fact]
	public void ThumbnailReadsBackItsPicture()
	{
		var source = Picture(true);

		var thumbnail = Import<BuyBuildThumbnailResource>(Save("in.png", source));

		Assert.Equal(new byte[] { 0xFF, 0xD8, 0xFF, 0xE0 }, Stored(thumbnail).Take(4)); // JPEG
		// Colour must be within 8 and alpha exact, even though the stored bytes are JPEG.
		AssertClose(source, ExportPng(thumbnail), 8, 0);
	}
}
