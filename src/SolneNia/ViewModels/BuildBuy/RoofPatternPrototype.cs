/*
 * Clones a roof pattern prototype into the result package. CloneCommon copies the resource, then
 * its single material definition is copied from the game files. The copy has its textures cloned
 * without the fields in OmittedShaderFields and is re-keyed with the salt. The pattern's material
 * key is then pointed at it. Override mode passes false as the boolean flag; other modes pass
 * true.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using System;
using System.Linq;

namespace SolneNia.ViewModels.BuildBuy
{
    public class RoofPatternPrototype : BuyBuildPrototypeBase
    {
        public RoofPatternPrototype(IResourceProvider gameFiles, RoofPatternContentMetadata meta) : base(gameFiles, meta, RoofPatternResource.Type)
        {
        }

        public override void Clone(IDBPFPackage result, string hash_salt, BuyBuildCloneOptions options)
        {
            var override_bb = options.Mode == CloneRenumberOption.Override;
            var nres = this.CloneCommon<RoofPatternResource>(result, hash_salt, options);
            // The Find result is dereferenced directly, so a material missing from the game files
            // throws.
            var mmm = game_files.Find(nres.Material.Key).Data<MaterialDefinition>().Copy();
            // Unlike the floor prototype, textures are cloned here before the material itself is
            // re-keyed.
            CloneEngine.CloneMaterial(game_files, result, hash_salt, mmm, !override_bb, true, OmittedShaderFields);
            CloneEngine.CloneResource(mmm, hash_salt, !override_bb, result);
            nres.Material.Key.Set(mmm.Key);
        }

        /// <summary>
        /// Adds the diffuse, specular and normal maps to the shared omitted list; Union keeps a
        /// single copy of each field.
        /// </summary>
        public static ShaderField[] OmittedShaderFields = BuyBuildPrototypeBase.OmittedShaderFields
            .Union(new[]
            {
                ShaderField.DiffuseMap, ShaderField.SpecMap, ShaderField.NormalMap,
            }).ToArray();
    }
}
