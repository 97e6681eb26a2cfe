/*
 * Builds the metadata row for a buy/build object catalog entry. Besides copying catalog fields,
 * DoInitialize looks up the object definition with the same group and instance to get the name and
 * price. It then follows the definition's first model key to count the meshes of its first
 * ModelLOD. Mesh counts are cached per model instance in a static dictionary shared by all
 * instances, so a repeated model is read only once. LookupName resolves an object id to a display
 * name through the application's loaded object list.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Shared;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Data.FileDb.Models
{
    public class ObjectContentMetadata :
        ContentMetadata<ObjectCatalogResource>
    {
        /// <summary>
        /// Maps model instance to mesh count. Only successful counts are stored, so a model that
        /// fails to resolve is looked up again next time.
        /// </summary>
        static Dictionary<ulong, int> MC { get; set; } = new();
        public uint NameKey { get; set; }
        public uint DescKey { get; set; }
        public uint CatalogFlags { get; set; }
        public uint CategoryFlags { get; set; }

        public string ObjectName { get; set; }
        public uint Price { get; set; }
        public long ThumbnailHash { get; set; }

        public int MeshGroups { get; set; }

        protected override void DoInitialize(ObjectCatalogResource buy_build, IResourceProvider resources, params object[] extras)
        {
            NameKey = buy_build.Common.NameHash;
            DescKey = buy_build.Common.DescriptionHash;
            PrototypeId = buy_build.PrototypeId.ToString("X16");
            CatalogFlags = buy_build.Common.DevCategoryFlags;
            CategoryFlags = buy_build.Unused2.Value;
            ThumbnailHash = (long)buy_build.Common.ThumbnailHash;

            
            var modelDef = resources.Find(ObjectDefinitionResource.Type, buy_build.Key.Group, buy_build.Key.Instance);

            // Without a definition, ObjectName, Price and MeshGroups keep their defaults: null, 0
            // and 0.
            if (modelDef != null)
            {
                var objDef = modelDef.Data<ObjectDefinitionResource>();
                ObjectName = objDef.Name;
                // A missing price becomes 0.
                Price = objDef.SimoleonPrice.GetValueOrDefault();

                var key = objDef.Model?.FirstOrDefault();
                // A model key whose instance is 0 is skipped.
                if (key != null && key.Instance != 0)
                {
                    if(MC.TryGetValue(key.Instance, out var meshgroup))
                    {
                        MeshGroups = meshgroup;
                    }
                    else
                    {
                        var buildMeshInfo = resources.Find(key)?.Data<Model>();
                        if (buildMeshInfo != null)
                        {
                            // Takes the first LOD, in list order, whose resource is a ModelLOD.
                            var actualBuildMesh = buildMeshInfo.Lods.Select(x => x.Model.Resource).OfType<ModelLOD>().FirstOrDefault();
                            if (actualBuildMesh != null)
                            {
                                MeshGroups = actualBuildMesh.Meshes.Count();
                                MC[key.Instance] = MeshGroups;
                            }
                        }
                    }
                }
            }
            PackID = (short)buy_build.Common.PackID;
        }

        public override int CurrentMetadataVersion() => 4;
        public static string LookupName(ulong o)
        {
            // Scans ObjectItems linearly and compares the id as a long. With no match, an id of
            // 0x1234 yields "0000000000001234".
            var result = AppModel.Instance.GameFileTable.ObjectItems.FirstOrDefault(x => x.Instance == (long)o)
                ?.ObjectName;

            return result ?? o.ToString("X16");
        }
    }
}
