/*
 * One material map (diffuse, normal or specular) of a wall entry. Height comes from the entry and
 * ShaderField from the shader data. The image is looked up through the wall root by the shader
 * data's texture key on each read, and the display name is a localized key chosen by field.
 */
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.BuildBuy
{
    public class WallTexture : WallTextureBase
    {
        public WallEntry WallEntry
        {
            // The backing field named height holds the entry itself; Height is derived from it,
            // which is why the setter announces Height too.
            get => height;
            set
            {
                if (Equals(height, value))
                    return;
                height = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Height));
                OnPropertyChanged(nameof(WallEntry));
            }
        }

        public WallTexture(WallEntry entry, ShaderData sd) : base(entry.Swatch)
        {
            WallEntry = entry;
            this.sd = sd;
        }

        public WallSwatchContent WallSwatch => Parent as WallSwatchContent;

        /// <summary>
        /// The index is ignored, so an entry named "Tall" with a diffuse map gives
        /// "Tall_DiffuseMap".
        /// </summary>
        public override string BatchExportName(int index) => $"{WallEntry.LocalizedName}_{ShaderField}";

        public override string Name
        {
            get
            {
                var name = "";
                switch (ShaderField)
                {
                    case ShaderField.DiffuseMap:
                        name = "material_diffuse";
                        break;
                    case ShaderField.NormalMap:
                        name = "material_normal";
                        break;
                    case ShaderField.SpecularMap:
                        name = "material_specular";
                        break;
                }
                return Localization.Get(name);
            }
        }

        /// <summary>
        /// Not cached: each read runs FindResource again on the wall root.
        /// </summary>
        public override Sims4Image Image => WallSwatch.WallRoot.FindResource<DSTImageResource>(sd.Texture.Key);

        public override int Height => WallEntry.Height;
        public override ShaderField ShaderField => sd.Field;

        WallEntry height;
        private ShaderData sd;
    }
}
