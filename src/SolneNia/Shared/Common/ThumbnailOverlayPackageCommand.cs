/*
 * Stamps an image the user picks over the catalog thumbnail of each swatch of catalog custom
 * content. For CAS parts, the opposite-gender thumbnail is stamped too. The image is loaded and
 * the swatches are walked inside the window's loading indicator, reusing one thumbnail manager
 * whose SwatchResource selects the swatch. Thumbnail assignments go through the window's Invoke,
 * and the catalog manager is refreshed at the end.
 */
using SolneNia.ViewModels.Generic;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Resources;
using SolneNia.ViewModels.Thumbnails;

namespace SolneNia.Shared.Common
{
    public class ThumbnailOverlayPackageCommand : StudioPackageCommand
    {
        static void StampThumbnail(IWindow win, CatalogThumbnailManager item, IBitmap overlay)
        {
            // Uses the current catalog thumbnail and falls back to the cached one.
            var bitmap = item.CatalogThumbnail ?? item.RetrieveFromCache()?.Bitmap;
            // When no thumbnail exists, the overlay image itself becomes the thumbnail.
            if (bitmap == null)
            {
                win.Invoke(() => item.CatalogThumbnail = overlay);
                return;
            }

            var stamped = bitmap.AddOverlay(overlay);

            // The assignment is marshalled through Invoke because this runs inside the loading
            // callback.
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
                // The image is created and loaded once and then shared by every swatch.
                var overlay = TC.CreateImage();

                overlay.LoadFile(sfd.FileName);

                var manager = cc.CreateThumbnailManager();
                foreach (var item in cc.Swatches)
                {
                    manager.SwatchResource = item.SwatchResource;

                    StampThumbnail(d.Window, manager, overlay);

                    if (manager is CASThumbnailManager cmanager && cmanager.HasOpposite)
                    {
                        // IsMale is flipped to stamp the other gender, then flipped back so the
                        // manager ends on the side it started on.
                        cmanager.IsMale = !cmanager.IsMale;
                        StampThumbnail(d.Window, manager, overlay);
                        cmanager.IsMale = !cmanager.IsMale;
                    }
                }
            });

            // Refresh runs after the loading work is awaited, so the editor shows the stamped
            // images.
            cc.CatalogThumbnailManager.Refresh();
        }

        /// <summary>
        /// Yields the swatches, or an empty sequence when the view model is not catalog content.
        /// </summary>
        public IEnumerable<Sims4SwatchContent> Thumbmanagers(StudioDocumentModel d)
        {
            return (d.StudioViewModel as CatalogSims4CustomContent)?.Swatches ?? Enumerable.Empty<Sims4SwatchContent>();
        }
    }
}
