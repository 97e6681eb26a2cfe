/*
 * Wraps a build/buy catalog swatch resource as a view model that gives the editor its price, tags,
 * material definitions, renderable meshes and trim data. The object definition and the trim
 * resource are looked up through GlobalSource on first access and cached in private fields.
 * MaterialVariantId takes the variant id straight from a variant resource, or else hashes the
 * object definition's variant string. MaterialDefinitions uses that id to collect materials from
 * every model key the parent root reports for this swatch. Meshes come from the parent's selected
 * LOD level, which is refreshed whenever a texture is imported.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.Util;
using SolneNia.ViewModels.Generic;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.ViewModels.BuildBuy
{
    public class BuyBuildSwatchContent : Sims4SwatchContent, IMesh
    {
        /// <summary>
        /// Shader fields that RemoveShaders adds to OmittedShaders, along with ShadowDecalMap;
        /// being static, the array is shared by every instance.
        /// </summary>
        public static ShaderField[] OmittedShaderFields = new[]
        {
            ShaderField.FloorCubeMap,
            ShaderField.FloorGridMap,
            ShaderField.AlphaMap,
            ShaderField.DirtOverlay,
            // EPxx
            ShaderField.CubeEnvMap,
            ShaderField.CubeMapTex,
            ShaderField.EnvCubeMap,
        };

        public BuyBuildSwatchContent(BuyBuildSims4CustomContent parent, ISwatchResource swatchResource) : base(parent, swatchResource)
        {
            // HasDefinition is fixed here by the resource's runtime type; ObjectDefinition and the
            // hashing branch of MaterialVariantId rely on it.
            this.HasDefinition = swatchResource is IBuyBuildCatalogDefinitonResource;
        }

        public BuyBuildSwatchContent(IResourceProvider remoteSource, IDBPFPackage localPackage, BuyBuildSims4CustomContent parent, ISwatchResource swatchResource)
             : base(remoteSource, localPackage, parent, swatchResource)
        {
            this.HasDefinition = swatchResource is IBuyBuildCatalogDefinitonResource;
        }

        public bool HasDefinition { get; }

        /// <summary>
        /// Direct cast, so reading this for a swatch resource of another type throws
        /// InvalidCastException.
        /// </summary>
        public BuyBuildSwatchResource BuyBuildSwatchResource => (BuyBuildSwatchResource)SwatchResource;

        private ObjectDefinitionResource objectDefinition;
        public ObjectDefinitionResource ObjectDefinition
        {
            get
            {
                // Without a catalog definition resource there is nothing to look up, so null is
                // returned and nothing is cached.
                if (!this.HasDefinition)
                {
                    return null;
                }

                if (this.objectDefinition == null)
                {
                    // Looks up the swatch's own key retyped to ObjectDefinitionResource.Type; if
                    // nothing is found the field stays null and the lookup is repeated on the next
                    // read.
                    this.objectDefinition = this.GlobalSource.Find(SwatchResource.Key.OfType(ObjectDefinitionResource.Type))?.Data<ObjectDefinitionResource>();
                    // Makes the cached definition carry the swatch's common price whenever the two
                    // disagree.
                    if (this.objectDefinition != null && this.objectDefinition.SimoleonPrice != BuyBuildSwatchResource.Common.SimoleonPrice)
                    {
                        // Hack for Second's price in 1 vs CEP
                        this.objectDefinition.SimoleonPrice = (uint)BuyBuildSwatchResource.Common.SimoleonPrice;
                    }
                }

                return this.objectDefinition;
            }
            set
            {
                // Assigning the definition already held does nothing: IsChanged is not set and no
                // notifications fire.
                if (Equals(this.objectDefinition, value))
                {
                    return;
                }

                this.objectDefinition = value;
                this.IsChanged = true;
                // MaterialVariantId and MaterialDefinitions are derived from the definition, so
                // listeners are told to re-read them as well.
                this.OnPropertyChanged("MaterialVariantId");
                this.OnPropertyChanged("MaterialDefinitions");
                this.OnPropertyChanged("ObjectDefinition");
            }
        }

        public virtual string GetModelPrefix(Model model)
        {
            // Position of the model in the root's Models sequence, e.g. the third model gives "[2]
            // " and a model not in the list gives "[-1] ".
            return $"[{BuyBuildRoot.Models.ToList().IndexOf(model)}] ";
        }

        public BuyBuildSims4CustomContent BuyBuildRoot => this.Parent as BuyBuildSims4CustomContent;

        public override IEnumerable<Tag> Tags
        {
            get
            {
                foreach (var tag in this.Common.Tags)
                {
                    // A new Tag object is built from each common tag value on every enumeration.
                    yield return new Tag { TagValue = tag.Tag };
                }
            }
        }
        public CTProduct Common
        {
            get
            {
                // Direct cast that throws for non-catalog resources, whereas Price below
                // type-tests and falls back to 0.
                return ((IBuyBuildCatalogResource)this.SwatchResource).Common;
            }
        }

        public virtual int Price
        {
            get
            {
                if (this.SwatchResource is IBuyBuildCatalogResource res)
                {
                    return res.Common.SimoleonPrice;
                }

                return 0;
            }
        }
        public virtual IEnumerable<MeshData> RenderableMeshes
        {
            get
            {
                return this.BuyBuildRoot.SelectedLodLevel.RenderableMeshes;
            }
        }
        public virtual uint MaterialVariantId
        {
            get
            {
                // Variant resources carry the id directly; otherwise the definition's
                // MaterialVariant string is hashed with 32-bit FNV, and with neither, reading this
                // throws, as does anything that reads it, such as MaterialDefinitions.
                if (this.SwatchResource is IBuyBuildCatalogVariantResource res)
                {
                    return res.MaterialVariant;
                }
                else if (HasDefinition)
                {
                    return FNV.Hash32(this.ObjectDefinition.MaterialVariant);
                }

                throw new NotImplementedException();
            }
        }
        public override IEnumerable<MaterialDefinition> MaterialDefinitions
        {
            get
            {
                // Union removes duplicates, so a material found both in the base list and in a
                // model appears once.
                return base.MaterialDefinitions.Union(
                    this.BuyBuildRoot.ModelKeys(this)
                        .SelectMany(x => this.MaterialsFromModel(x, this.MaterialVariantId)));
            }
        }

        public override void RemoveShaders()
        {
            // ShadowDecalMap is omitted in addition to the shared list.
            this.OmittedShaders.AddRange(OmittedShaderFields.Union(new[] { ShaderField.ShadowDecalMap }));
        }

        private TrimResource trim;

        public virtual TrimResource Trim
        {
            get
            {
                // Only IBuildTrim swatches get a trim; for others, or when the lookup finds
                // nothing, null is returned and the lookup is retried on the next read.
                if (this.trim == null)
                {
                    if (this.SwatchResource is IBuildTrim res)
                    {
                        this.trim = this.GlobalSource.Find(res.TrimKey)?.Data<TrimResource>();
                    }
                }

                return this.trim;
            }

        }

        public IEnumerable<MaterialSet> TrimMaterials
        {
            get
            {
                var mtrim = this.Trim;
                var key = mtrim?.MaterialSet;
                if (key != null)
                {
                    // Every resource sharing the material set key's instance is scanned and only
                    // those of MaterialSet.Type are loaded, so the key's own type and group are
                    // not used.
                    return this.GlobalSource.FindAllByInstance(key.Instance).Where(x => x.Type == MaterialSet.Type).Select(x => x.Data<MaterialSet>());
                }

                return Enumerable.Empty<MaterialSet>();
            }
        }

        public override void OnTextureImported()
        {
            base.OnTextureImported();
            // Null-conditional calls let an import go through when there is no root or no selected
            // LOD.
            this.BuyBuildRoot?.SelectedLodLevel?.RefreshTexture();
        }
    }
}
