/*
 * Clones a terrain paint resource into a target package and gives it its own copies of the
 * materials it uses. Clone first runs the shared catalog cloning. It then swaps each material
 * reference for a copied MaterialDefinition that has gone through CloneEngine's resource cloning
 * and material cloning with the same salt.
 */
using System;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.Core;
using SolneNia.Shared;

namespace SolneNia.ViewModels.BuildBuy
{
    public class TerrainPaintPrototype : BuyBuildPrototypeBase
    {
        public TerrainPaintPrototype(IResourceProvider gameFiles, TerrainContentMetadata meta) : base(gameFiles, meta, TerrainPaintResource.Type)
        {
        }

        public override void Clone(IDBPFPackage result, string hash_salt, BuyBuildCloneOptions options)
        {
            // The negation of this flag is passed to both CloneEngine calls, so override mode and
            // the other modes differ only in that argument.
            bool override_mode = options.Mode == CloneRenumberOption.Override;

            var rwd = CloneCommon<TerrainPaintResource>(result, hash_salt, options);

            // The list is copied before Clear so the loop can read the original references while
            // it refills the same list.
            var materials = rwd.Materials.ToArray();
            rwd.Materials.Clear();

            foreach (var material in materials)
            {
                var proto = game_files.Find(material.Key).Data<MaterialDefinition>()
                    .Copy<MaterialDefinition>();
                CloneEngine.CloneResource(proto, hash_salt, !override_mode, result);
                CloneEngine.CloneMaterial(game_files, result, hash_salt, proto, !override_mode, true,
                    OmittedShaderFields);
                rwd.Materials.Add(proto);
            }
        }
    }
}
