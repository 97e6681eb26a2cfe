/*
 * View model for a standalone wall pattern whose swatches are WallSwatchContent, with an optional
 * wall preview renderer. Adding a swatch clones the selected swatch's WallResource under a new
 * timestamp salt and gives each wall material and each corner its own copied, renamed textures in
 * the local package. Removing a swatch deletes those materials and textures before the base
 * removal runs. When the selection moves to another swatch, that swatch's wall entry, wall texture
 * and corner texture are chosen to match the height, shader field and name key selected before.
 * Corner mode and texture autoresizing are user toggles, and autoresizing is also stored in the
 * application settings.
 */
using SolneNia.Data.IO.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using SolneNia.Data.IO.BuyBuild;

using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.BuildBuy.Tags;
using SolneNia.ViewModels.Generic;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.Util;
using SolneNia.Shared;
using Settings = SolneNia.Settings;

namespace SolneNia.ViewModels.BuildBuy
{
    public class WallPatternStandalone : BuyBuildSims4CustomContent<WallResource>
    {
        private bool corner_mode;
        private bool? autoresize_textures;

        public WallPatternStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id) : base(window, remoteSource, localPackage, prototype_id)
        {
            // PreviewRenderers.Wall may be unset, which leaves Preview null; this is why every
            // render call uses ?.
            Preview = PreviewRenderers.Wall?.Invoke();

            Preview?.RenderWall(SelectedWallSwatch);
        }

        public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
        {
            return new WallSwatchContent(this, resource);
        }

        public override ThumbnailGroupStrategy ThumbnailGroupStrategy => ThumbnailGroupStrategy.Size;

        public WallSwatchContent SelectedWallSwatch
        {
            // The cast throws unless the selected swatch is a WallSwatchContent; CreateSwatch only
            // ever builds that type.
            get => (WallSwatchContent) SelectedSwatch;
            set
            {
                if (Equals(SelectedWallSwatch, value)) return;
                SelectedSwatch = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        protected override void RemoveSwatchData()
        {
            var data = (WallResource)SelectedSwatch.SwatchResource;
            
            // A material not found in GlobalSource is skipped and its texture is left in place.
            // For a found material, its diffuse texture is removed first and then the material
            // itself.
            foreach (var entry in data.WallMaterials)
            {
                var material = GlobalSource.Find(entry.Material.Key)?.Data<MaterialDefinition>();
                if (material != null)
                {
                    LocalPackage.Remove(material.Material.DiffuseMap.Texture);
                    LocalPackage.Remove(material);
                }
            }

            foreach (var entry in data.WallCorners)
            {
                LocalPackage.Remove(entry.TextureDiffuse.Key);
            }
            
            base.RemoveSwatchData();
        }

        protected override ISwatchResource CreateSwatchData()
        {
            var rng = new Random();

            // Adding a random int to the timestamp makes it unlikely that two swatches created at
            // the same moment share the salt used in every hash below.
            var ts = CloneEngine.GetTimestamp(DateTime.Now) + rng.Next();

            // Clones from the selected swatch's instance with AddSwatch renumbering. The materials
            // it refers to are then read from LocalSource and LocalPackage, so they must already
            // be present there.
            var wrwd = CloneEngine.CloneCatalogResource<WallResource>(GlobalSource, null, LocalPackage,
                SelectedSwatch.SwatchResource.Key.Instance, ts, CloneRenumberOption.AddSwatch);

            foreach (var entry in wrwd.WallMaterials)
            {
                var p = entry.Material;

                var source = LocalSource;
                var material = source.Find(p.Key)
                    .Data<MaterialDefinition>().Copy<MaterialDefinition>();

                var shader_data = material.Material.DiffuseMap;

                var image = LocalPackage.FetchResource<DSTImageResource>(
                    shader_data.Texture.Key).Copy<DSTImageResource>();

                // The new instance is hashed from the old key's string form plus the salt, so each
                // new swatch gets its own texture id.
                image.Key.Instance = FNV.Hash64("texture" + image.Key + ts);

                shader_data.Texture = image;

                LocalPackage.Add(image, DBPFCompressionType.Zlib);

                // The material name is rehashed from its eight-digit hex form plus the salt, so
                // the copy no longer shares a name with the source material.
                material.MaterialName = FNV.Hash32(material.MaterialName.ToString("X8") + ts);

                material.Key.Instance = FNV.Hash64(material.Key.Instance + "MATD" + ts);

                LocalPackage.Add(material, DBPFCompressionType.Zlib);

                // The entry now points at the new material, which points at the new texture, so
                // the cloned wall refers only to the copies.
                entry.Material = material;
            }

            foreach (var entry in wrwd.WallCorners)
            {
                // Corner textures are read from GlobalSource, unlike the materials above, and only
                // each corner's diffuse texture is copied and renumbered.
                var image = GlobalSource.Find(
                    entry.TextureDiffuse.Key).Data<DSTImageResource>().Copy<DSTImageResource>();

                image.Key.Instance = FNV.Hash64(image.Key.Instance + ts);

                entry.TextureDiffuse = image;

                LocalPackage.Add(image, DBPFCompressionType.Zlib);
            }
            
            return wrwd;
        }

        /// <summary>
        /// True when at least one swatch has a corner texture; false when there are no swatches.
        /// </summary>
        public bool HasCorners =>
            Swatches.OfType<WallSwatchContent>().Any(x => x.CornerTextures.Any());

        public bool CornerMode
        {
            get => corner_mode;
            set
            {
                if (corner_mode == value)
                    return;
                corner_mode = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public override void OnSelectedSwatchChanging(Sims4SwatchContent selected_swatch, Sims4SwatchContent value)
        {
            base.OnSelectedSwatchChanging(selected_swatch, value);
            if (value is WallSwatchContent wscValue)
            {
                // Matches the height of the entry selected in SelectedWallSwatch. If nothing
                // matches, or nothing was selected, the new selection becomes null.
                wscValue.SelectedWallEntry =
                    wscValue.WallEntries.FirstOrDefault(x => x.Height == SelectedWallSwatch?.SelectedWallEntry?.Height);
                // The texture must belong to the entry just chosen and have the same shader field
                // as the previously selected texture.
                wscValue.SelectedWallTexture = wscValue.WallTextures.FirstOrDefault(x =>
                    x.WallEntry == wscValue.SelectedWallEntry &&
                    x.ShaderField == SelectedWallSwatch?.SelectedWallTexture?.ShaderField);
                // Corners are matched by NameKey, which combines height, side and texture kind, so
                // the same corner slot stays selected across swatches.
                wscValue.SelectedCornerTexture = wscValue.CornerTextures.FirstOrDefault(x =>
                    x.NameKey == SelectedWallSwatch?.SelectedCornerTexture?.NameKey);
            }
        }

        public override void OnSelectedSwatchChanged()
        {
            base.OnSelectedSwatchChanged();
            // SelectedWallSwatch is only a cast view of SelectedSwatch, so it needs its own
            // notification whenever the base selection changes.
            OnPropertyChanged(nameof(SelectedWallSwatch));
        }

        public override void UpdatePreview()
        {
            base.UpdatePreview();
            // Draws the wall after the base preview update, using the currently selected swatch.
            Preview?.RenderWall(SelectedWallSwatch);
        }

        public bool AutoresizeTextures
        {
            get
            {
                // Read from settings on first access and cached. Setting the property writes the
                // value back and saves the settings immediately, so the choice carries over to
                // other wall items.
                if (autoresize_textures == null)
                {
                    autoresize_textures = AppModel.Instance.Settings.AutoresizeWallTextures;
                }

                return autoresize_textures.Value;
            }
            set
            {
                if (AutoresizeTextures == value) return;
                if (value == autoresize_textures) return;
                autoresize_textures = value;
                AppModel.Instance.Settings.AutoresizeWallTextures = value;
                AppModel.Instance.Settings.Save();
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        protected override void InitTagManager(BuyBuildTagsManager tag_manager)
        {
            // Keeps the base tags and adds the wall pattern and wall pattern effect tags.
            base.InitTagManager(tag_manager);
            tag_manager.AddWallPatterns();
            tag_manager.AddWallPatternEffects();
        }

        private IWallPreview preview;
        public IWallPreview Preview
        {
            get => preview;
            set
            {
                if (Equals(preview, value)) return;
                preview = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
    }
}
