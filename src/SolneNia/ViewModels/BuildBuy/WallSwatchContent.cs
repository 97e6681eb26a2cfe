/*
 * A view model for one wall pattern swatch. InitTextures builds one flat texture list: the
 * diffuse, normal and specular maps of each wall entry in height order, followed by the corner
 * textures in wall height order. The wall and corner collections, and the wall entries, are built
 * lazily from that list and cached. Changing the selected entry drops the wall texture cache, so
 * it is rebuilt for the new entry. SelectedTexture picks the corner or the wall selection
 * according to the root's CornerMode, and import, export and preview re-rendering all act on that
 * choice.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Material;
using SolneNia.Resources;
using SolneNia.Util;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.BuildBuy
{
    public class WallSwatchContent : BuyBuildSwatchContent, IGenerateThumbnails
    {
        public WallSwatchContent(BuyBuildSims4CustomContent parent, ISwatchResource swatchResource) : base(parent, swatchResource)
        {
            // By default the batch export asks for a folder, covers only this swatch, and includes
            // its textures but no thumbnails or meshes.
            BatchExportOptions = new BatchExportOptions()
            {
                PromptForFolder = true,
                AllSwatches = false,
                IncludeSwatchThumbnails = false,
                IncludeCatalogThumbnails = false,
                IncludeMeshes = false,
                IncludeSwatchTextures = true
            };
        }

        /// <summary>
        /// The bitmap's height is passed as both Tile arguments, so a 1024×512 diffuse gives
        /// Tile(512, 512).
        /// </summary>
        public IBitmap GenerateThumbnail(Sims4SwatchTextureBase wt)
        {
            var bmp = wt.Image.Bitmap;
            return bmp.Tile(bmp.Height, bmp.Height);
        }

        public bool ShouldGenerateThumbnail(Sims4SwatchTextureBase texture)
        {
            // Only diffuse wall textures whose entry has height 3 qualify; corner textures and
            // every other height never get a thumbnail.
            return texture is WallTexture t && t.ShaderField == ShaderField.DiffuseMap && t.Height == 3;
        }

        protected override void InitTextures()
        {
            // The list is replaced, not appended to, so each call starts from empty.
            Textures = new List<Sims4SwatchTextureBase>();

            foreach(var wall_material in WallEntries)
            {
                // An entry without a material definition adds no textures. Each map that is
                // present adds one texture, in the order diffuse, normal, specular.
                if(wall_material.MaterialDefinition != null)
                {
                    if(wall_material.MaterialDefinition.Material.DiffuseMap != null)
                        Textures.Add(new WallTexture(wall_material, wall_material.MaterialDefinition.Material.DiffuseMap));
                    if(wall_material.MaterialDefinition.Material.NormalMap != null)
                        Textures.Add(new WallTexture(wall_material, wall_material.MaterialDefinition.Material.NormalMap));
                    if(wall_material.MaterialDefinition.Material.SpecularMap != null)
                        Textures.Add(new WallTexture(wall_material, wall_material.MaterialDefinition.Material.SpecularMap));
                }
            }

            // Corners are ordered by WallHeight, and one corner can add several textures, since
            // Create may return more than one.
            Textures.AddRange(WallPattern.WallCorners.OrderBy(x => x.WallHeight).SelectMany(x => WallCornerTexture.Create(this, x)));
        }

        protected override void ExecuteImportTexture(object parameter)
        {
            // Nothing happens unless the user confirms a file.
            var ofd = Window.GetOpenFilepath(FilePickerOptions.TextureFilePicker());
            if (ofd.Result)
            {
                Window.BeginLoading(Strings.generic_loading, () =>
                {
                    // SelectedTexture is read when the loading callback runs, so it follows
                    // CornerMode at that moment; the follow-up is posted through BeginInvoke.
                    SelectedTexture.Import(ofd.FileName);
                    Window.BeginInvoke(OnTextureImported);
                });
            }
        }
        protected override void ExecuteExportTexture()
        {
            var sfd = Window.GetSaveFilepath(FilePickerOptions.TextureFilePicker());
            if (sfd.Result)
            {
                Window.BeginLoading(Strings.generic_loading, () =>
                {
                    SelectedTexture.Export(sfd.FileName);
                    // Once the export has finished, the written file is shown to the user.
                    Window.BeginInvoke(() => UserFileUtil.ShowFile(sfd.FileName));
                });
            }
        }

        public override void OnTextureImported()
        {
            base.OnTextureImported();
            // Only a diffuse import re-renders the wall preview. The check uses the texture
            // selected for the current mode.
            if (SelectedTexture?.ShaderField == ShaderField.DiffuseMap)
                WallRoot.Preview.RenderWall(this);
        }

        #region Textures

        /// <summary>
        /// The cast throws if the swatch resource is not a WallResource.
        /// </summary>
        public WallResource WallPattern => (WallResource) SwatchResource;
        public ObservableCollection<WallTexture> WallTextures
        {
            get
            {
                // Built at the first read from the textures whose WallEntry is the selected entry;
                // only the SelectedWallEntry setter clears it.
                if (wall_textures == null)
                    wall_textures = new ObservableCollection<WallTexture>(Textures.OfType<WallTexture>().Where(x => x.WallEntry == SelectedWallEntry));
                return wall_textures;
            }
        }

        public WallTexture SelectedWallTexture
        {
            get
            {
                // Falls back to the first texture of the current entry when nothing is chosen or
                // the choice belongs to another entry; it is null when the entry has no textures.
                if (selected_wall_texture == null || !WallTextures.Contains(selected_wall_texture))
                    selected_wall_texture = WallTextures.FirstOrDefault();
                return selected_wall_texture;
            }
            set
            {
                if (Equals(selected_wall_texture, value))
                    return;
                selected_wall_texture = value;
                IsChanged = true;
                // SelectedTexture is derived from this selection, so it is announced as well.
                OnPropertyChanged(nameof(SelectedTexture));
                OnPropertyChanged(nameof(SelectedWallTexture));
            }
        }

        public ObservableCollection<WallCornerTexture> CornerTextures
        {
            get
            {
                if (wall_corner_textures == null)
                {
                    // Built once from the corner textures in Textures; nothing in this class
                    // resets it.
                    wall_corner_textures = new ObservableCollection<WallCornerTexture>(Textures.OfType<WallCornerTexture>());
                }

                return wall_corner_textures;
            }
        }

        public WallCornerTexture SelectedCornerTexture
        {
            get
            {
                // Unlike the wall selection, this only falls back when nothing has been chosen,
                // not when the choice is missing from the list.
                if (selected_corner_texture == null)
                {
                    selected_corner_texture = CornerTextures.FirstOrDefault();
                }

                return selected_corner_texture;
            }
            set
            {
                if (Equals(selected_corner_texture, value))
                    return;
                selected_corner_texture = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedTexture));
                OnPropertyChanged(nameof(SelectedCornerTexture));
            }
        }

        public ObservableCollection<WallEntry> WallEntries
        {
            get
            {
                // One entry for each wall material, ordered by Height, built once.
                if (wallEntries == null)
                    wallEntries = new ObservableCollection<WallEntry>(WallPattern.WallMaterials.Select(x => new WallEntry(this, x)).OrderBy(x => x.Height));
                return wallEntries;
            }
        }

        public WallEntry SelectedWallEntry
        {
            get
            {
                if (selected_wall_entry == null)
                    selected_wall_entry = WallEntries.FirstOrDefault();
                return selected_wall_entry;
            }
            set
            {
                // Compares by reference. Only a real change clears the wall texture cache and
                // announces the dependent properties, so the next read of SelectedWallTexture
                // falls back to the new entry's first texture.
                if (!ReferenceEquals(selected_wall_entry, value))
                {
                    selected_wall_entry = value;
                    wall_textures = null;
                    OnPropertyChanged(nameof(WallTextures));
                    OnPropertyChanged(nameof(SelectedWallEntry));
                    OnPropertyChanged(nameof(SelectedWallTexture));
                    OnPropertyChanged(nameof(SelectedTexture));
                }
                // These two steps run even when the same entry is set again.
                IsChanged = true;
                OnPropertyChanged(nameof(HasMultipleTextures));
            }
        }

        /// <summary>
        /// Reading this builds the wall texture cache if it is not built yet.
        /// </summary>
        public bool HasMultipleTextures => WallTextures.Count > 1;

        public override Sims4SwatchTextureBase SelectedTexture => WallRoot.CornerMode ? SelectedCornerTexture : SelectedWallTexture;

        #endregion

        #region Props

        public WallPatternStandalone WallRoot => (WallPatternStandalone)Parent;

        public BatchExportOptions BatchExportOptions
        {
            get => batch_export_options;
            set
            {
                if (Equals(batch_export_options, value))
                    return;
                batch_export_options = value;
                IsChanged = true;
                OnPropertyChanged(nameof(BatchExportOptions));
            }
        }

        #endregion

        /// <summary>
        /// Union drops the corner textures already in Textures, and then only diffuse maps are kept
        /// for export.
        /// </summary>
        public override IEnumerable<ISims4ShaderTexture> ExportTextures => Textures.OfType<Sims4SwatchTextureBase>().Union(CornerTextures).Where(wt => wt.ShaderField == ShaderField.DiffuseMap);

        ObservableCollection<WallTexture> wall_textures;
        WallTexture selected_wall_texture;

        ObservableCollection<WallCornerTexture> wall_corner_textures;
        WallCornerTexture selected_corner_texture;


        ObservableCollection<WallEntry> wallEntries;
        WallEntry selected_wall_entry;

        BatchExportOptions batch_export_options;
    }
}
