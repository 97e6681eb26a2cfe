/*
 * Round-trip test for the game's LRLE images, writing several files per image into a chosen
 * folder. For each image it writes the raw data and a PNG decode. It then re-encodes every mip
 * with the LRLE writer, reads that output back, and writes a PNG of the result. Files are named by
 * the 16-digit hex instance. Any failure goes to a matching .error.txt, and the next image is
 * processed.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Logging;
using SolneNia.Resources;
using System;
using System.IO;
using System.Linq;
using static LRLE.LRLEUtility;

namespace SolneNia.Shared.Common
{
    class TestLRLEImagesCheatCode : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            var rslt = d.Window.GetFolderPath(FilePickerOptions.Folder());
            if (rslt.Result)
            {
                d.Window.BeginLoading(Strings.generic_loading, () =>
                {
                    foreach (var lrleR in
                        from x in AppModel.Instance.GameFiles.FindAllByType(LRLEImageResource.Type)
                        select x.Data<LRLEImageResource>())
                    {
                        var pth = System.IO.Path.Combine(rslt.FolderPath, $"{lrleR.Key.Instance:X16}.lrle");
                        try
                        {
                            ProcessLRLE(lrleR, pth);
                        }
                        catch (Exception ex)
                        {
                            // The error file reuses the instance-based name, so it sits next to
                            // any outputs that image had already written.
                            using (var fs = System.IO.File.CreateText(pth.Replace(".lrle", ".error.txt")))
                                fs.Write(ex);
                        }
                    }

                    d.Window.BeginInvoke(() =>
                    {
                        d.Window.Alert(Strings.generic_done);
                    });
                });
            }
        }

        /// <summary>
        /// Outputs, all derived from one path: &lt;id&gt;.lrle holds the original bytes,
        /// &lt;id&gt;.png its decode, &lt;id&gt;.out.lrle the re-encoded data, and
        /// &lt;id&gt;.out.png the decode of that data. Comparing the two PNGs shows whether the
        /// encoder preserves the image.
        /// </summary>
        private static void ProcessLRLE(LRLEImageResource lrle, string pth)
        {
            using (var fs = System.IO.File.Create(pth))
                fs.Write(lrle.Data);
            using (var fs = System.IO.File.Create(pth.Replace(".lrle", ".png")))
                lrle.Bitmap.SaveStream(fs);

            var lrleW = LRLE.LRLEUtility.GetWriter();
            using (var ms = new MemoryStream(lrle.Data))
            {
                // The reader and the pixel reads share one memory stream, so each mip's pixels are
                // taken from that stream.
                foreach (var mip in LRLE.LRLEUtility.GetReader(ms).MipMaps)
                    lrleW.AddMip(mip.Width, mip.Height, mip.GetPixels(ms));
            }

            var lrle2 = new LRLEImageResource();
            using (var fs = System.IO.File.Create(pth.Replace(".lrle", ".out.lrle")))
            {
                lrleW.Write(fs);
                // File.Create returns a stream that can both read and write. Rewinding to the
                // start lets the file just written be parsed back without reopening it.
                fs.Position = 0;
                lrle2.Read(fs);
            }
            using (var fs = System.IO.File.Create(pth.Replace(".lrle", ".out.png")))
                lrle2.Bitmap.SaveStream(fs);
        }
    }
}
