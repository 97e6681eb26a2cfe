/*
 * Represents one texture slot of a wall corner entry in a wall swatch, and its shader field
 * selects the entry's diffuse, normal or specular texture. Create always makes the diffuse slot
 * and adds normal and specular slots only when the entry's BumpSpec flag is set. NameKey joins
 * localization keys for height, side and texture kind with colons. Name translates that key piece
 * by piece, and BatchExportName builds an underscore-joined export name from the same parts. The
 * texture counts as local, and so editable, only when its key is found in the local package.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.ViewModels.Generic;
using ResourceStrings = SolneNia.Resources.Strings;

namespace SolneNia.ViewModels.BuildBuy
{
    public class WallCornerTexture : WallTextureBase, ISims4ShaderTexture
    {
        private ShaderField shader_field;
        private WallSwatchContent wallSwatchContent;
        private WallResource.WallCornerEntry model;
        public WallSwatchContent Swatch => (WallSwatchContent) Parent;
        public WallCornerTexture(WallSwatchContent wallSwatchContent, WallResource.WallCornerEntry model, ShaderField shader_field) : base(wallSwatchContent)
        {
            this.wallSwatchContent = wallSwatchContent;
            this.model = model;
            this.shader_field = shader_field;
        }

        public static WallCornerTexture[] Create(WallSwatchContent wallSwatchContent, WallResource.WallCornerEntry model)
        {
            var textures = new List<WallCornerTexture>();

            textures.Add(new WallCornerTexture(wallSwatchContent, model, ShaderField.DiffuseMap));

            if (model.Flags.BumpSpec)
            {
                textures.Add(new WallCornerTexture(wallSwatchContent, model, ShaderField.NormalMap));
                textures.Add(new WallCornerTexture(wallSwatchContent, model, ShaderField.SpecularMap));
            }

            return textures.ToArray();
        }

        public string NameKey
        {
            get
            {
                var b = model;
                // WallHeight must be one of the keys of LocalizedWallHeights (3, 4 or 5), or this
                // indexer throws KeyNotFoundException.
                string value = WallEntry.LocalizedWallHeights[b.WallHeight];

                // Both side suffixes are added when both flags are set. For example, height 3 with
                // LeftSide and the diffuse field gives
                // editor_wall_short:editor_wall_left:material_diffuse.
                if (b.Flags.LeftSide)
                    value += ":editor_wall_left";
                if (b.Flags.RightSide)
                    value += ":editor_wall_right";

                switch (shader_field)
                {
                    case ShaderField.DiffuseMap:
                        value += ":material_diffuse";
                        break;

                    case ShaderField.NormalMap:
                        value += ":material_normal";
                        break;

                    case ShaderField.SpecularMap:
                        value += ":material_specular";
                        break;
                }

                return value;
            }
        }

        public override bool IsLocal => LocalPackage?.FindKey(Key) != null;

        public override bool IsReadonly => !IsLocal;

        public override string BatchExportName(int index)
        {
            var parts = new List<string>();
            parts.Add("Corner");

            // Only one side is named here and left wins, whereas NameKey can add both sides.
            if (model.Flags.LeftSide)
                parts.Add(ResourceStrings.editor_wall_left);
            else if (model.Flags.RightSide)
                parts.Add(ResourceStrings.editor_wall_right);

            var height = WallEntry.LocalizedWallHeights[model.WallHeight];
                
            // Uses the localized height text, so export names change with the UI language.
            parts.Add(Localization.Get(height));

            // Appends the enum member name, such as DiffuseMap, not a localized string.
            parts.Add(ShaderField.ToString());

            return string.Join("_", parts);
        }

        public override IResourceKey Key
        {
            get
            {
                // Any shader field other than the three that Create uses returns a null key.
                switch (ShaderField)
                {
                    case ShaderField.DiffuseMap:
                        return model.TextureDiffuse.Key;
                    case ShaderField.NormalMap:
                        return model.TextureNormal.Key;
                    case ShaderField.SpecularMap:
                        return model.TextureSpecular.Key;
                    default:
                        return null;
                }
            }
        }
        

        public override ShaderField ShaderField => shader_field;
        /// <summary>
        /// Splits NameKey at the colons, localizes each key and joins the results with spaces, for
        /// example turning a height:side:kind key into three translated words.
        /// </summary>
        public override string Name => string.Join(" ", NameKey.Split(':').Select(x => Localization.Get(x)));

        public override int Height => model.WallHeight;
    }
}
