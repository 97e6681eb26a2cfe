/*
 * Writes a series of numbered copies of the selected swatch texture as PNGs. It reads the catalog
 * view model, asks for one save path, then clones the texture bitmap once per iteration. Each
 * clone gets its index drawn on it and is saved under a derived file name.
 */
using SolneNia.Data.IO.Tuning;
using SolneNia.Images;
using SolneNia.Shared;
using SolneNia.Shared.Common;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Warehouse;

using System;
using System.IO;
using SolneNia.Shared.ViewModels.Core;
using System.Drawing;


namespace SolneNia.CheatCodes
{
    [StudioCheatCode("testdata.textures", Flags = CheatCodeFlags.Developer, Description = "Generates test textures. Example \"testdata.textures 10\" will generate 10 test images.")]
    public class GenerateTestTextures : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            CatalogSims4CustomContent catalog = d.StudioViewModel as CatalogSims4CustomContent;
            // Only custom content catalogs have swatches, so any other open view silently does
            // nothing.
            if (catalog == null) return;
            Sims4SwatchTextureBase swatch = catalog.SelectedSwatch.SelectedTexture;

            // Save
            IFilePickerResult result_save = d.Window.GetSaveFilepath(FilePickerOptions.PngFilePicker());

            // A cancelled save dialog ends the command before any bitmap is converted.
            if (result_save.Result)
            {
                string ext = System.IO.Path.GetExtension(result_save.FileName);

                Bitmap bitmap = swatch.Image.Bitmap.ToBitmap();

                // The first argument must parse as an int or int.Parse throws; with no arguments,
                // 20 images are made.
                int iterations = args.Length > 0 ? int.Parse(args[0]) : 20;

                for (int i = 1; i <= iterations; i++)
                {
                    // Each iteration draws on a fresh clone so the numbers don't stack up on one
                    // bitmap.
                    Bitmap clone = new Bitmap(bitmap);

                    using (Graphics graphics = System.Drawing.Graphics.FromImage(clone))
                    {
                        graphics.DrawString(i.ToString(), new Font("Courier", 150), new SolidBrush(Color.Red), new PointF(0, 0));
                    }

                    // The index goes before the extension, so "tex.png" with i = 3 is saved as
                    // "tex3.png".
                    clone.Save(result_save.FileName.Replace(ext, i.ToString()+ext));
                }
            }
        }
    }
}
