/*
 * Standalone editor for a floor resource. It creates FloorSwatchContent swatches, groups
 * thumbnails by size and registers floor pattern, gameplay effect and pool style tags. A new
 * swatch is made by cloning the selected swatch's floor resource into the local package. Each of
 * its materials then gets a fresh material definition and a fresh diffuse texture, so editing the
 * new swatch leaves the source swatch's textures untouched.
 */
using SolneNia.Data.Util;
using SolneNia.Data.IO.Core;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using SolneNia.ViewModels.BuildBuy.Tags;
using SolneNia.ViewModels.Generic;
using System;

namespace SolneNia.ViewModels.BuildBuy
{
    public class FloorStandalone : BuyBuildSims4CustomContent<FloorResource>
    {
        public FloorStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id) : base(window, remoteSource, localPackage, prototype_id)
        {
        }

        public override ThumbnailGroupStrategy ThumbnailGroupStrategy => ThumbnailGroupStrategy.Size;

        public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
        {
            return new FloorSwatchContent(this.RemoteSource, this.LocalPackage, this, resource);
        }

        protected override void InitTagManager(BuyBuildTagsManager tag_manager)
        {
            base.InitTagManager(tag_manager);
            tag_manager.AddFloorPatterns();
            tag_manager.AddFloorPatternGameplayEffects();
            tag_manager.AddFloorPoolStyles();
        }

        protected override ISwatchResource CreateSwatchData()
        {
            // The salt joins a timestamp with a random number, so two swatches created within the
            // same timestamp still hash to different keys.
            var timestamp = CloneEngine.GetTimestamp(DateTime.Now) + new Random().Next().ToString();
            var new_floor = CloneEngine.CloneCatalogResource<FloorResource>(GlobalSource, null, LocalPackage, this.SelectedSwatch.SwatchResource.Key.Instance, timestamp, CloneRenumberOption.AddSwatch, true, null);
            // Iterates a snapshot; the loop only changes the keys of existing entries.
            foreach (var mat in new_floor.Materials.ToArray())
            {
                // New MATD instance for each material
                var matd = LocalSource.Find(mat.Key).Data<MaterialDefinition>().Copy();
                // Only the diffuse map is duplicated; any other texture fields of the copied
                // material still refer to the original textures.
                var diff_map = matd.Material.DiffuseMap;
                var texture = LocalPackage.FetchResource<DSTImageResource>(diff_map.Texture.Key).Copy();
                // The new instance hashes the old key text plus the salt, giving each clone a
                // distinct texture key.
                texture.Key.Instance = FNV.Hash64("texture" + texture.Key?.ToString() + timestamp);
                diff_map.Texture = texture;
                LocalPackage.Add(texture);
                // Built from the new floor's instance and prototype id with index 0, so every
                // material of this floor gets the same name hash.
                matd.MaterialName = BuyBuildPrototypeBase.GetMaterialNameHash(new_floor.Key.Instance, new_floor.PrototypeId, 0);
                matd.Key.Instance = FNV.Hash64(matd.Key.Instance + "MATD" + timestamp);
                LocalPackage.Add(matd);
                // Repoints the floor's existing material entry at the new copy in place.
                mat.Key.Set(matd.Key);
            }

            return new_floor;
        }
    }
}
