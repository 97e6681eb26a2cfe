/*
 * Finds image resources in the open package that no CAS part or geometry material references, and
 * offers to delete them. Referenced instance ids are collected from CAS part texture slots, part
 * keys and thumbnails, and from every textured material entry. Any DST, RLE2 or LRLE image whose
 * instance is not in that set counts as junk. Nothing is removed until the user confirms the list.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Resources;
using SolneNia.ViewModels.Warehouse;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace SolneNia.Shared.Common
{
    class CleanupPackage : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            if (d.Package == null) return;
            // Merged packages are left alone, as are documents with no package at all.
            if (d.Package.IsMerged) return;

            // Matching is by instance only, so an image is kept whenever any reference shares its
            // instance, whatever that reference's type or group.
            var usedResources = new HashSet<ulong>();
            var types = new List<uint> { DSTImageResource.Type, RLE2ImageResource.Type, LRLEImageResource.Type };
            int n = 0;
            foreach (var item in BRADATO.QueryBase.All<CASPartResource>(d.PackageSource))
            {
                ++n;
                usedResources.Add(item.DiffuseMap.Instance);
                usedResources.Add(item.NormalMap.Instance);
                usedResources.Add(item.SpecularMap.Instance);
                usedResources.Add(item.EmissionMap.Instance);
                usedResources.Add(item.ShadowMap.Instance);
                usedResources.Add(item.Key.Instance);
                usedResources.Add(item.VariantThumb.Instance);
            }
            foreach (var item in BRADATO.QueryBase.All<GeometryResource>(d.PackageSource))
            {
                ++n;
                foreach (var instance in item.Material.Items.Where(x => x.Texture != null).Select(x => x.Texture.Key.Instance))
                    usedResources.Add(instance);
            }
            // With no CAS parts and no geometry there are no references at all, so every image
            // would look unused; returning here keeps such packages intact.
            if (n == 0) return;

            var junk = d.Warehouse.Resources.Where(x => types.Contains(x.Key.Type) && !usedResources.Contains(x.Key.Instance)).ToList();

            d.Window.BeginInvoke(() =>
            {
                if (!junk.Any())
                {
                    d.Window.Alert($"No unused resources found.");
                    return;
                }
                d.Window.ConfirmDeleteResources(junk, () =>
                {
                    // Removal runs only inside the confirmation callback, by key, over the list
                    // captured before the dialog opened.
                    foreach (var j in junk)
                        d.Package.Remove(j.Key);
                });
            });
        }
    }

}
