/*
 * For a CAS part, fills in a missing catalog thumbnail on one gender side by copying the other
 * side's local thumbnail, swatch by swatch. One thumbnail manager is reused for every swatch.
 * Setting its SwatchResource and then IsMale or IsFemale selects which thumbnail
 * LocalThumbnailResource and CatalogThumbnail refer to. The loop runs inside the window's loading
 * indicator, and the catalog manager is refreshed afterwards. The per-side copy counts feed the
 * final alert.
 */
using SolneNia.Resources;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Thumbnails;
using System;

namespace SolneNia.Shared.Common
{
    public class CopyThumbnailToOppositeGenderPackageCommand : StudioPackageCommand
    {
        public async override void Run(StudioDocumentModel d, params string[] args)
        {
            var cc = d.StudioViewModel as CASStandalone;
            if (cc == null)
            {
                return;
            }

            int maleCopied = 0;
            int femaleCopied = 0;
            await d.Window.BeginLoading(Strings.generic_loading, () =>
            {
                var manager = (CASThumbnailManager)cc.CreateThumbnailManager();
                foreach (var item in cc.Swatches)
                {
                    manager.SwatchResource = item.SwatchResource;

                    // Only swatches that have an opposite-gender thumbnail are considered.
                    if (manager.HasOpposite)
                    {
                        manager.IsMale = true;
                        var malethumb = manager.LocalThumbnailResource?.Bitmap;
                        manager.IsFemale = true;
                        var femalethumb = manager.LocalThumbnailResource?.Bitmap;

                        // Copies only when exactly one side is missing; if both exist or both are
                        // missing, nothing changes. For example, male null and female present
                        // copies the female bitmap to the male side and counts one male copy.
                        if (malethumb == null && femalethumb != null)
                        {
                            // The read above left the manager on the female side, so the male side
                            // must be selected again before assigning.
                            manager.IsMale = true;
                            manager.CatalogThumbnail = femalethumb.Copy();
                            maleCopied++;
                        }
                        else if (femalethumb == null && malethumb != null)
                        {
                            manager.IsFemale = true;
                            manager.CatalogThumbnail = malethumb.Copy();
                            femaleCopied++;
                        }
                    }
                }
            });

            cc.CatalogThumbnailManager.Refresh();

            // With no copies at all the no-results text is shown; otherwise the format receives
            // the female count first, then the male count.
            var msg = femaleCopied == 0 && maleCopied == 0 ? Strings.Modding_CopyThumbnailToOppositeGenderPackageCommand_NoResults : string.Format(Strings.Modding_CopyThumbnailToOppositeGenderPackageCommand_Results, femaleCopied, maleCopied);
            d.Window.Alert(msg);
        }
    }
}
