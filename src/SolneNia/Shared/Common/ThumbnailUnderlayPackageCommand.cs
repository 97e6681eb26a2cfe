/*
 * Places an image the user picks underneath the catalog thumbnail of each swatch of catalog custom
 * content. For CAS parts, the opposite-gender thumbnail is included. Loading and stamping run
 * inside the window's loading indicator with one reused thumbnail manager, selecting each swatch
 * through SwatchResource. Assignments go through the window's Invoke, and the catalog manager is
 * refreshed afterwards.
 */
using SolneNia.ViewModels.Generic;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Resources;
using SolneNia.ViewModels.Thumbnails;

namespace SolneNia.Shared.Common
{
    public class ThumbnailUnderlayPackageCommand : StudioPackageCommand
    {
        static void StampThumbnail(IWindow win, CatalogThumbnailManager item, IBitmap overlay)
        {
            // The current catalog thumbnail is used first, and the cached thumbnail second.
            var bitmap = item.CatalogThumbnail ?? item.RetrieveFromCache()?.Bitmap;
            // With no thumbnail to combine with, the chosen image alone is assigned.
            if (bitmap == null)
            {
                win.Invoke(() => item.CatalogThumbnail = overlay);
                return;
            }

            // AddUnderlay puts the chosen image beneath the existing bitmap.
            var stamped = bitmap.AddUnderlay(overlay);

            win.Invoke(() => item.CatalogThumbnail = stamped);
        }

        public async override void Run(StudioDocumentModel d, params string[] args)
        {
            var cc = d.StudioViewModel as CatalogSims4CustomContent;
            if (cc == null)
            {
                return;
            }

            var sfd = d.Window.GetOpenFilepath(FilePickerOptions.TextureFilePicker());
            if (!sfd.Result)
            {
                return;
            }

            await d.Window.BeginLoading(Strings.generic_loading, () =>
            {
                // The image is loaded once and reused for every swatch and both genders.
                var overlay = TC.CreateImage();

                overlay.LoadFile(sfd.FileName);

                var manager = cc.CreateThumbnailManager();
                foreach (var item in cc.Swatches)
                {
                    manager.SwatchResource = item.SwatchResource;

                    StampThumbnail(d.Window, manager, overlay);

                    if (manager is CASThumbnailManager cmanager && cmanager.HasOpposite)
                    {
                        // The gender is toggled to reach the opposite thumbnail, then toggled back
                        // so the next swatch starts from the original side.
                        cmanager.IsMale = !cmanager.IsMale;
                        StampThumbnail(d.Window, manager, overlay);
                        cmanager.IsMale = !cmanager.IsMale;
                    }
                }
            });

            // Refreshing after the awaited work lets the editor pick up the new thumbnails.
            cc.CatalogThumbnailManager.Refresh();
        }

        /// <summary>
        /// Returns the catalog content's swatches, or an empty sequence for any other view model.
        /// </summary>
        public IEnumerable<Sims4SwatchContent> Thumbmanagers(StudioDocumentModel d)
        {
            return (d.StudioViewModel as CatalogSims4CustomContent)?.Swatches ?? Enumerable.Empty<Sims4SwatchContent>();
        }
    }
}
