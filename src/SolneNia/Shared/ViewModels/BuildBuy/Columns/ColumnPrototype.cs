/*
 * Clones a column catalog entry into the output package. The column resource is copied with a zero
 * group, and its object definition is copied under the cloned instance. Then each model and
 * footprint the column references is cloned in turn. The model clones share one cutout table and
 * the material-variant hashes taken before and after swatch renaming, and that table is written
 * only when some model filled it.
 */
using System;
using System.Linq;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.ViewModels.BuildBuy;

namespace SolneNia.Shared.ViewModels.BuildBuy.Columns;

internal class ColumnPrototype : BuyBuildPrototypeBase
{
    /// <summary>
    /// Keeps the low 28 bits of the instance, shifts them up four bits and ORs in the group; for
    /// instance 0x12345678 and group 1 this gives 0x23456781.
    /// </summary>
    public override uint DetermineGroupNumber(uint group, ulong instance)
    {
        return (uint)((instance & 0xFFFFFFF) << 4) | group;
    }

    public ColumnPrototype(IResourceProvider gameFiles, ColumnContentMetadata meta)
        : base(gameFiles, meta, ColumnResource.Type)
    {

    }

    public override void Clone(IDBPFPackage result, string hash_salt, BuyBuildCloneOptions options)
    {
        ColumnResource res = CloneCommon<ColumnResource>(result, hash_salt, options);

        res.Key.Group = 0;

        // The definition is looked up by the prototype's own Instance, so it is read from the game
        // files before the copy takes the cloned resource's instance.
        var data = game_files.Find(ObjectDefinitionResource.Type, Instance).Data<ObjectDefinitionResource>();
        var obj = data.Copy();
        obj.Key.Instance = res.Key.Instance;
        result.Add(obj, DBPFCompressionType.Zlib);

        var clone_options = new CloneObjectOptions() { Renumber = options.Renumber };
        // Hashed from the untouched source definition, so it can be compared with the hash taken
        // after renaming below.
        uint old_material_variant = FNV.Hash32(data.MaterialVariant);

        string name_root = CloneEngine.GetNameRootFromObjectName(obj.Name, AppModel.Instance.Settings.CreatorName, hash_salt);
        if (options.Renumber)
        {
            CloneEngine.UpdateObjectSwatchNames(result, obj, name_root, false);
        }

        uint new_material_variant = FNV.Hash32(obj.MaterialVariant);

        var all_cutout_info = CloneEngine.GetAllCutoutInfo(game_files);
        var cutout_table = new CutoutInfoTableResource();
        cutout_table.Key.Instance = FNV.Hash64(hash_salt + "_MTBL");

        foreach (var key in res.AllModels())
        {
            CloneModelRef(result, hash_salt, key, obj, clone_options, old_material_variant, new_material_variant, all_cutout_info, cutout_table);
        }

        foreach (var key in res.AllFootprints())
        {
            CloneFootprintRef(result, hash_salt, options, obj, key);
        }

        if (cutout_table.Entries.Any())
        {
            result.Add(cutout_table, DBPFCompressionType.Zlib);
        }
    }
}
