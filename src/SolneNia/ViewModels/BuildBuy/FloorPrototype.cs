/*
 * Clones a floor prototype into the result package. CloneCommon first copies the floor resource.
 * Each material it references is then loaded from the game files, copied, re-keyed with the salt,
 * has its textures cloned without the omitted shader fields, and is put back in the original
 * order. Override mode passes false as the clone calls' boolean flag; other modes pass true.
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
    public class FloorPrototype : BuyBuildPrototypeBase
    {
        public FloorPrototype(IResourceProvider gameFiles, FloorContentMetadata meta) : base(gameFiles, meta, FloorResource.Type)
        {
        }

        public override void Clone(IDBPFPackage result, string hash_salt, BuyBuildCloneOptions options)
        {
            var override_bb = options.Mode == CloneRenumberOption.Override;
            var nres = this.CloneCommon<FloorResource>(result, hash_salt, options);
            // Snapshot taken because the list is cleared and refilled from it.
            var old = nres.Materials.ToArray();
            nres.Materials.Clear();
            foreach (var mat in old)
            {
                // The Find result is dereferenced directly, so a material missing from the game
                // files throws.
                var mm = game_files.Find(mat.Key).Data<MaterialDefinition>().Copy();
                CloneEngine.CloneResource(mm, hash_salt, !override_bb, result);
                CloneEngine.CloneMaterial(game_files, result, hash_salt, mm, !override_bb, true, OmittedShaderFields);
                nres.Materials.Add(mm);
            }
        }
    }
}
