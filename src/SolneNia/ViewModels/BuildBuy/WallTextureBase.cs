/*
 * A base for wall textures that resizes images on import and export when the wall root's
 * AutoresizeTextures is on, and otherwise uses the base behaviour. The target size is looked up in
 * WallHeightSize.Lookup by the texture's Height. Export writes the image at the actual size,
 * converted from PNG to the file's extension. Import converts the file to PNG, resizes it to the
 * stored size and compresses it as DDS.
 */
using System.IO;
using SolneNia.Data;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.BuildBuy
{
    public abstract class WallTextureBase : Sims4SwatchTextureBase
    {
        public abstract int Height { get; }

        protected WallTextureBase(ISims4CustomContent parent) : base(parent) { }
        protected WallTextureBase(IResourceProvider remoteSource, IDBPFPackage localPackage, ISims4CustomContent parent) : base(remoteSource, localPackage, parent) { }

        public WallPatternStandalone WallRoot => Root as WallPatternStandalone;

        public override void Export(string file)
        {
            if (WallRoot.AutoresizeTextures)
            {
                // Export uses the ActualWidth and ActualHeight of the size entry, while Import
                // uses the stored ones.
                var size = WallHeightSize.Lookup[Height];
                using IBitmap image = Image.Bitmap;
                using FileStream fs = File.Create(file);
                using IBitmap resized = image.Resize(size.ActualWidth, size.ActualHeight);

                // The resized bitmap is saved as PNG bytes and converted to the format named by
                // the file's extension before it is written.
                var png_data = TC.ConvertData("png", Path.GetExtension(file), resized.SaveBytes());
                fs.Write(png_data, 0, png_data.Length);

            }
            else
                base.Export(file);
        }

        public override void Import(string file)
        {
            if (WallRoot.AutoresizeTextures)
            {
                var size = WallHeightSize.Lookup[Height];
                using (var fs = File.OpenRead(file))
                {
                    using var bmp = TC.CreateImage();
                    // The whole file is read into one buffer, and its bytes are converted from the
                    // file's format to PNG before loading.
                    var data_import = new byte[fs.Length];
                    fs.Read(data_import, 0, data_import.Length);
                    var data_imported_converted = TC.ConvertData(Path.GetExtension(file), "png", data_import);

                    bmp.LoadBytes(data_imported_converted);
                    var resized_bitmap = bmp.Resize(size.StoredWidth, size.StoredHeight);

                    // The image's raw data is replaced with the resized bitmap in DDS-compressed
                    // form.
                    Image.RawImageData = TC.DDS.CompressImage(resized_bitmap, false, CompressOption.None);
                }
            }
            else
                base.Import(file);
        }
    }
}
