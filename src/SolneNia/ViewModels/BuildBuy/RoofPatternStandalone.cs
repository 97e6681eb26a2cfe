/*
 * Standalone editor for roof patterns. It creates RoofPatternSwatchContent swatches, groups
 * thumbnails by size and adds roof material effect tags. A new swatch is made by cloning the
 * selected roof resource into the local package with a timestamp-plus-random salt. For each
 * material it then copies the definition, duplicates the textures named in SwatchTextureFields,
 * re-keys the definition with the same salt and repoints the material entry.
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
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.ViewModels.BuildBuy
{
    public class RoofPatternStandalone : BuyBuildSims4CustomContent<RoofPatternResource>
    {
        public RoofPatternStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id) : base(window, remoteSource, localPackage, prototype_id)
        {
        }

        public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
        {
            return new RoofPatternSwatchContent(this.RemoteSource, this.LocalPackage, this, resource);
        }

        public override ThumbnailGroupStrategy ThumbnailGroupStrategy => ThumbnailGroupStrategy.Size;

        protected override ISwatchResource CreateSwatchData()
        {
            // Timestamp plus a random number, so swatches created close together still get
            // distinct keys.
            var timestamp = CloneEngine.GetTimestamp(DateTime.Now) + new Random().Next().ToString();
            var new_roof = CloneEngine.CloneCatalogResource<RoofPatternResource>(GlobalSource, null, LocalPackage, this.SelectedSwatch.SwatchResource.Key.Instance, timestamp, CloneRenumberOption.AddSwatch, true, null);
            // Only material-list resources have their materials duplicated; otherwise the clone is
            // returned with its material keys unchanged.
            if (new_roof is IMaterialListResource mlres)
            {
                foreach (var mat in mlres.Materials)
                {
                    // New MATD instance for each material
                    var matd = LocalSource.Find(mat.Key).Data<MaterialDefinition>().Copy();
                    foreach (var fiele in this.SwatchTextureFields)
                    {
                        CloneTexture(matd, fiele, timestamp, new_roof);
                    }

                    // The material is re-keyed through CloneResource with the salt, whereas the
                    // floor editor hashes the material instance itself.
                    CloneEngine.CloneResource(matd, timestamp, true, LocalPackage);
                    mat.Key.Set(matd.Key);
                }
            }

            return new_roof;
        }

        /// <summary>
        /// The tileable and atlas diffuse maps, which CreateSwatchData duplicates for each
        /// material.
        /// </summary>
        protected override IEnumerable<ShaderField> SwatchTextureFields => new[]
        {
            ShaderField.DiffuseMapTileable, ShaderField.DiffuseMapAtlas,
        };

        private void CloneTexture(MaterialDefinition matd, ShaderField field, string hash_salt, ISwatchResource new_roof)
        {
            // FirstOrDefault gives null when the material has no item for the field, and the next
            // line then throws.
            var diff_map = matd.Material.Items.FirstOrDefault(x => x.Field == field);
            var texture = LocalPackage.FetchResource<DSTImageResource>(diff_map.Texture.Key).Copy();
            // The new instance hashes the old key text plus the salt, so each clone gets its own
            // texture key.
            texture.Key.Instance = FNV.Hash64("texture" + texture.Key?.ToString() + hash_salt);
            diff_map.Texture = texture;
            // Set again for every field, always to the same value, because the index is 0.
            matd.MaterialName = BuyBuildPrototypeBase.GetMaterialNameHash(new_roof.Key.Instance, new_roof.PrototypeId, 0);
            // The copied texture is passed to CloneResource with the same salt and the local
            // package, after its instance has already been replaced.
            CloneEngine.CloneResource(texture, hash_salt, true, LocalPackage);
        }

        protected override void InitTagManager(BuyBuildTagsManager tag_manager)
        {
            base.InitTagManager(tag_manager);
            tag_manager.AddRoofMaterialEffects();
        }
    }
}
