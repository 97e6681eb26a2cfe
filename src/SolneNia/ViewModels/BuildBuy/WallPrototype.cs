/*
 * Clones a wall prototype into the result package. The shared clone runs first. Each wall material
 * then has its definition fetched from the game files, copied, and cloned together with its
 * material resources. Each corner has its diffuse key cloned, and when the corner's BumpSpec flag
 * is set, its specular and normal keys as well.
 */
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;

namespace SolneNia.ViewModels.BuildBuy
{
    public class WallPrototype : BuyBuildPrototypeBase
    {
        public WallPrototype(IResourceProvider gameFiles, BuyBuildContentMetadata meta) : base(gameFiles, meta, WallResource.Type) { }
        
        /// <summary>
        /// This list is passed to every CloneMaterial call below.
        /// </summary>
        public ShaderField[] UnusedShaderFields = { ShaderField.FloorCubeMap };

        public override void Clone(IDBPFPackage result, string hash_salt, BuyBuildCloneOptions options)
        {
            // Override mode sets flatten, and every clone call below receives its negation.
            var flatten = options.Mode == CloneRenumberOption.Override;
            var resource = CloneCommon<WallResource>(result, hash_salt, options);
            
            foreach(var mat in resource.WallMaterials)
            {
                // The material key comes from the resource that CloneCommon returned, and it is
                // looked up in the game files.
                var src_resource = game_files.Find(mat.Material.Key);
                var material = src_resource.Data<MaterialDefinition>().Copy();
                CloneEngine.CloneResource(material, hash_salt, !flatten, result);
                CloneEngine.CloneMaterial(game_files, result, hash_salt, material, !flatten, true, UnusedShaderFields);
                // The wall material entry now points at the cloned definition.
                mat.Material = material;
            }

            foreach(var corner in resource.WallCorners)
            {
                // The cloned key is written back into the corner's own key through Set.
                corner.TextureDiffuse.Key.Set(CloneEngine.CloneResourceKey(corner.TextureDiffuse.Key, game_files, hash_salt, !flatten, result));
                if(corner.Flags.BumpSpec)
                {
                    corner.TextureSpecular.Key.Set(CloneEngine.CloneResourceKey(corner.TextureSpecular.Key, game_files, hash_salt, !flatten, result));
                    corner.TextureNormal.Key.Set(CloneEngine.CloneResourceKey(corner.TextureNormal.Key, game_files, hash_salt, !flatten, result));
                }
            }
        }
    }
}
