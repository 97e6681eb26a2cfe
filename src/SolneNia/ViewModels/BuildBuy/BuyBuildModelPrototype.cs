/*
 * Prototype for buy/build model content of catalog type T, which clones through
 * CloneBuyBuildModelContent<T>.
 */
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using System;

namespace SolneNia.ViewModels.BuildBuy
{
    public class BuyBuildModelPrototype<T> : BuyBuildPrototypeBase where T : IBuyBuildCatalogResource, IBuyBuildCatalogVariantResource
    {
        public override uint DetermineGroupNumber(uint group, ulong instance)
        {
            // The low 28 bits of instance are shifted left 4 and ORed with group: instance
            // 0x12345678 and group 3 give 0x23456783.
            return (uint)((instance & 0xFFFFFFF) << 4) | group;
        }
        /// <summary>
        /// T must declare a public static Type field, whose value is used as the resource type.
        /// </summary>
        public BuyBuildModelPrototype(IResourceProvider gameFiles, BuyBuildContentMetadata meta) : base(gameFiles, meta, (uint)typeof(T).GetField("Type").GetValue(null))
        {
        }
        public override void Clone(IDBPFPackage result, string? hash_salt, BuyBuildCloneOptions? options)
        {
            CloneBuyBuildModelContent<T>(result, hash_salt, options);
        }
    }
}
