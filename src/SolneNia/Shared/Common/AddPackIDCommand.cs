/*
 * Asks the user for a pack ID and writes it into the CAS part and Buy/Build swatch resources of
 * the open document that are still marked as base game. Run checks its preconditions in order: an
 * open package, a CatalogSims4CustomContent view model, and at least one swatch resource reporting
 * BaseGame. Each failed check shows an alert and stops. The chosen ID comes back through the
 * GetPackID callback, which passes it to SetPackID with the resources Run collected. SetPackID
 * asks for confirmation, rewrites only base-game resources and reports how many changed.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Resources;
using SolneNia.ViewModels.Generic;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Shared.Common
{
    public class AddPackIDCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel doc, params string[] args)
        {
            if (doc.Package == null)
            {
                doc.Window.Alert(Strings.tools_error_must_have_an_open_package);
                return;
            }

            // The as cast gives null for any other kind of view model, and that case shows the
            // same message as having no pack ID resources.
            var custom_content = doc.StudioViewModel as CatalogSims4CustomContent;

            if (custom_content == null)
            {
                doc.Window.Alert(Strings.tools_add_pack_id_error_no_pack_id_resources_found);
                return;
            }

            // Swatch resources that don't implement IPackID are dropped here. ToArray fixes the
            // set, so the list checked below is the same one the callback later updates.
            var pack_resources = custom_content.Swatches
                .Select(x => x.SwatchResource)
                .OfType<IPackID>()
                .ToArray();

            // SetPackID only rewrites resources marked BaseGame, so without at least one of them
            // there would be nothing to change.
            if (!pack_resources.Any(x => x.PackID == PackID.BaseGame))
            {
                doc.Window.Alert(Strings.tools_add_pack_id_error_no_base_game_resources_found);
                return;
            }

            // SetPackID runs only when the window invokes this callback with the picked ID.
            doc.Window.GetPackID((new_pack_id) =>
            {
                SetPackID(doc, new_pack_id, pack_resources);
            });
        }

        public static void SetPackID
        (
            StudioDocumentModel doc,
            PackID new_pack_id,
            IEnumerable<IPackID> pack_resources
        )
        {
            int num_updated = 0;
            // Declining the confirmation returns before any resource is touched.
            if (!doc.Window.Confirm(string.Format(Strings.tools_add_pack_id_confirm_mesage, new_pack_id)))
                return;

            // Resources already tagged with another pack are skipped, so running the command again
            // leaves earlier choices in place.
            foreach (var r in pack_resources)
            {
                if (r.PackID == PackID.BaseGame)
                {
                    if (r is CASPartResource cas_part)
                    {
                        cas_part.PackIDInternal = (short)new_pack_id;
                        num_updated++;
                    }
                    if (r is BuyBuildSwatchResource swatch)
                    {
                        // Buy/Build swatches keep their pack ID inside their Common block rather
                        // than on the resource itself.
                        swatch.Common.PackIDInternal = (short)new_pack_id;
                        num_updated++;
                    }
                }
            }

            // No alert is shown when nothing changed. With 3 updates the plural message includes
            // the count 3; with exactly 1 the singular message omits it.
            if (num_updated > 0)
            {
                var message = num_updated > 1 ?
                    string.Format(Strings.tools_add_pack_complete_plural, new_pack_id, num_updated) :
                    string.Format(Strings.tools_add_pack_complete_singular, new_pack_id);
                doc.Window.Alert(message);
            }
        }
    }
}
