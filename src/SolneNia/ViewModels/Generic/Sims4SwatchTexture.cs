/*
 * Represents one texture slot of a material by wrapping a ShaderData item; its key, field, image,
 * read-only state and locality all derive from that item's texture key. Equality and hash code use
 * that key, which lets Distinct in the swatch's texture list merge items that share a texture. The
 * display name joins the numbering prefix set by the swatch with a localised label chosen from the
 * field.
 */
using System;
using System.IO.Compression;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Objects;

namespace SolneNia.ViewModels.Generic
{
    /// <summary>
    /// A Sims 4 shader texture.
    /// </summary>
    public class Sims4SwatchTexture : Sims4SwatchTextureBase, ISims4ShaderTexture
    {
        private ShaderData shader_data;

        #region Public Variables

        public ShaderData ShaderData
        {
            get { return shader_data; }
            set
            {
                if (Equals(value, shader_data)) return;
                shader_data = value;

                IsChanged = true;
                // Every property derived from the shader data is raised again, since all of them
                // read through it.
                OnPropertyChanged(nameof(Key));
                OnPropertyChanged(nameof(ShaderField));
                OnPropertyChanged(nameof(TextureType));
                OnPropertyChanged(nameof(IsLocal));
                OnPropertyChanged(nameof(ShaderData));
                OnPropertyChanged(nameof(IsReadonly));
                OnPropertyChanged(nameof(Image));
                OnPropertyChanged(nameof(Name));
            }
        }

        public override IResourceKey Key => shader_data.Texture.Key;
        
        #endregion

        #region Constructors

        public Sims4SwatchTexture(ISims4CustomContent parent, ShaderData shaderData)
            : this(parent.RemoteSource, parent.LocalPackage, parent, shaderData)
        {
        }

        /// <summary>
        /// Uses the swatch's global source as the remote source, unlike the parent constructor
        /// above, which uses RemoteSource.
        /// </summary>
        public Sims4SwatchTexture(Sims4SwatchContent swatch, ShaderData shaderData)
            : this(swatch.GlobalSource, swatch.LocalPackage, swatch, shaderData)
        {
        }

        public Sims4SwatchTexture(IResourceProvider remoteSource, IDBPFPackage localPackage, ISims4CustomContent parent, ShaderData shaderData) 
            : base(remoteSource, localPackage, parent)
        {
            shader_data = shaderData;
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Uses the enum name, e.g. DiffuseMap with index 3 gives DiffuseMap_3.
        /// </summary>
        public override string BatchExportName(int index)
        {
            return $"{ShaderField}_{index}";
        }

        /// <summary>
        /// Read-only unless the key is in the local package; with no local package the texture is
        /// read-only as well.
        /// </summary>
        public override bool IsReadonly => LocalPackage?.FindKey(shader_data.Texture.Key) == null;

        public override ShaderField ShaderField => ShaderData.Field;

        public override Sims4Image Image => GlobalSource.Find(shader_data.Texture.Key).Data<DSTImageResource>();

        #endregion

        public virtual ShaderField TextureType => shader_data.Field;

        /// <summary>
        /// Key-based equality, consistent with GetHashCode, so two wrappers of one texture key
        /// compare equal even when their shader fields differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is Sims4SwatchTexture other))
                return false;

            return other.Key.Equals(Key);
        }

        public override int GetHashCode()
        {
            return Key.GetHashCode();
        }

        /// <summary>
        /// Builds the label key from the field name lowercased with "map" removed, e.g. DiffuseMap
        /// gives material_diffuse, and puts the prefix such as "[1]: " in front.
        /// </summary>
        public override string Name => Prefix + Localization.Get($"material_{TextureType.ToString().ToLower().Replace("map", "")}");

        public override bool IsLocal => LocalPackage.FindKey(shader_data.Texture.Key) != null;
    }
}
