/*
 * Rewrites LRLE images whose version-2 codec palette has at least 65535 entries. It reads every
 * mip level and writes the levels back out through a new LRLE writer, then stores the result in
 * the package with Zlib compression. Packages whose last fix version is 3 or higher are skipped
 * entirely, and a size-increase confirmation prompt is supplied for the package path.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SolneNia.UI.Cheats.Batch;
using SolneNia.Data.IO.CAS;
using SolneNia.Data;
using SolneNia.Data.IO.Package;
using SolneNia.Resources;
using LRLE;
using SolneNia.Data.IO.Core;

namespace SolneNia.Shared
{
    public class UpdateLRLEForWerewolfPatchBatchFix : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_UpdateLRLEImagesWerewolfBatchFix";
        public override IEnumerable<uint> ResourceTypes => new[] { LRLEImageResource.Type };

        public override int FixVersion => 3;

        public override Task<bool> ConfirmWarnings(IWindow window, string path)
        {
            return window.ConfirmAsync(string.Format(Strings.BatchFix_SizeIncrease_Warning, path), Strings.BatchFix_UpdateLRLEImagesWerewolfBatchFix);
        }

        public override void ProcessResources(BatchFixContext ctx)
        {
            // Packages whose recorded fix version is already 3 or higher are left alone.
            if (ctx.LastFixVersion >= 3)
                return;

            foreach (IDBPFResourcePointer ptr in ctx.ResourceHandles.Where(x => x.Type == LRLEImageResource.Type))
            {
                var lrle = ctx.Package.FetchResource<BasicResource>(ptr);

                // The reader and each mip's GetPixels read from this same stream, so it stays open
                // for the whole image and is disposed at the end of the iteration.
                using var source = new MemoryStream(lrle.Data);

                var reader = LRLEUtility.GetReader(source);

                if (reader.Codec is LRLEUtility.CodecV002 codec && codec.Palette.Length >= 65535)
                {
                    bool canDo = true;

                    using var target = new MemoryStream();

                    var writer = LRLEUtility.GetWriter();

                    int i = 0;
                    var lst = new List<LRLEUtility.Reader.Mip>();
                    var pxLst = new List<byte[]>();

                    foreach (var mip in reader.MipMaps)
                    {
                        var px = mip.GetPixels(source);

                        // When the codec has no inline pixels, the image is abandoned once the
                        // loop reaches the second mip. An image is therefore rewritten only if it
                        // has a single mip or its codec has inline pixels.
                        if (i == 1 && !codec.HasInlinePixels)
                        {
                            canDo = false;
                            break;
                        }
                        lst.Add(mip);
                        pxLst.Add(px);
                        i++;
                    }

                    if (canDo)
                    {
                        // Mips are written in the order they were read, and each one is paired
                        // with its pixels by index.
                        i = 0;
                        foreach (var mip in lst)
                        {
                            writer.AddMip(mip.Width, mip.Height, pxLst[i++]);
                        }

                        writer.Write(target);

                        target.Position = 0;
                        lrle.Data = target.ToArray();

                        ctx.Package.Add(lrle, DBPFCompressionType.Zlib);

                        ctx.Modified = true;
                    }
                    continue;
                }
            }
        }
    }
}
