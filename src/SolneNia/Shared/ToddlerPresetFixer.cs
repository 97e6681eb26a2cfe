/*
 * Builds a toddler version of an adult face preset beside the original in the same package. The
 * copy, and every cloned sculpt, modifier and blend geometry, gets an instance hashed from the
 * source instance plus a fixed suffix. AlreadyFixed and Clone find earlier results through that
 * same hash. ToddlerizePreset points mapped parts at their mapped instance and clones unmapped
 * ones, then records each original/clone pair in the package's age-gender map. Unscramble then
 * renumbers the vertex ids of every cloned blend geometry using an embedded per-LOD table.
 */
using BRADATO;
using SolneNia.Data;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Resources;
using System.IO;
using SolneNia.Data.IO.Json;

namespace SolneNia.Shared
{
    public class ToddlerPresetFixer
    {
        private CASPreset preset;
        /// <summary>
        /// Shared with the caller and extended with every clone made, so repeated parts across
        /// presets are cloned only once.
        /// </summary>
        private readonly Dictionary<ulong, ulong> map;
        const string BatchFixInstanceSuffix = "_BatchFixPresetToddlerHead";
        public ToddlerPresetFixer(CASPreset preset, Dictionary<ulong, ulong> map)
        {
            this.preset = preset;
            this.map = map;
        }
        /// <summary>
        /// True when every sculpt and modifier instance is a key of the map; a preset with neither
        /// also gives true, as All is true on an empty sequence.
        /// </summary>
        public static bool IsPresetSimpleEAModifier(CASPreset preset, Dictionary<ulong, ulong> map)
        {
            return preset.Sculpts
                .Union(preset.Modifiers)
                .All(x => map.ContainsKey(x.Instance));
        }

        public static bool AlreadyFixed(IDBPFPackage package, CASPreset preset)
        {
            // Same derivation as the copy's instance in ToddlerizePreset, so a CASPreset at this
            // instance means a copy already exists.
            var hash = FNV.Hash64(preset.Key.Instance, BatchFixInstanceSuffix);
            var data = package.FindAllByInstance(hash)
                .Where(x => x.Type == CASPreset.Type);
            return data.Any();
        }

        /// <summary>
        /// Leaves the toddler age as the only age set on the current preset; gender and species are
        /// not touched.
        /// </summary>
        private void Toddlerize()
        {
            var flags = preset.AgeGenderFlags;
            flags.Toddler = true;
            flags.Adult = false;
            flags.YoungAdult = false;
            flags.Teen = false;
            flags.Elder = false;
            flags.Child = false;
            flags.Infant = false;
        }

        public CASPreset ToddlerizePreset(IDBPFPackage package, bool includeGeometry)
        {
            var provider = new PackageResourceProvider(package);
            // Thumbnail and name are looked up while the preset still has its original instance,
            // before it is changed below.
            var original = provider.Find<BodyPartThumbnail>(preset.Key.Instance);
            var oldName = package.GetName(preset.Key.Instance);
            // From here on, all edits go to the copy and the caller's preset is left unchanged.
            preset = preset.Copy();
            var ageGenderMap = provider.FindAllByType(AgeGenderMapResource.Type).Select(x => x.Data<AgeGenderMapResource>()).FirstOrDefault();
            if (ageGenderMap == null)
            { 
                ageGenderMap = new AgeGenderMapResource();
                // A new map is named after the package file, e.g. "Hair.package" hashes
                // "Hair_AGMap"; it is only added to the package further down.
                ageGenderMap.Key.Instance = FNV.Hash64(Path.GetFileNameWithoutExtension(package.Filename) + "_AGMap");
            }
            preset.Key.Instance = FNV.Hash64(preset.Key.Instance, BatchFixInstanceSuffix);
            // Taken before Toddlerize, so it matches the adult flags; the set taken after it
            // matches the toddler flags.
            var originalAGSet = ageGenderMap.GetSet(preset.AgeGenderFlags, preset.Species, true);
            Toddlerize();
            var toddlerAGSet = ageGenderMap.GetSet(preset.AgeGenderFlags, preset.Species, true);
            if (!string.IsNullOrWhiteSpace(oldName))
            {
                package.SetName(preset.Key.Instance, oldName + "_Toddler");
            }
            // The thumbnail copy takes the new instance so it belongs to the toddler preset.
            if (original != null)
            {
                original = original.Copy();
                original.Key.Instance = preset.Key.Instance;
                package.Add(original, DBPFCompressionType.Zlib);
            }

            foreach (var modifier in preset.Modifiers)
            {
                // A mapped modifier is just pointed at the map's value for it; unmapped ones are
                // cloned only when geometry is included, otherwise kept as they are.
                if (map.TryGetValue(modifier.Instance, out ulong adult))
                {
                    modifier.Instance = adult;
                }
                else if (includeGeometry)
                {
                    BlendGeometryResource oldModBlend = null;
                    BlendGeometryResource newModBlend = null;
                    // The condition clones the blend geometry first, so the modifier is cloned
                    // only if it has a blend geometry key and that clone succeeds.
                    if (Clone<SimModifierResource>(package,
                        modifier.Instance, x => x.BlendGeometry?.Resource?.Key != null &&
                    Clone<BlendGeometryResource>(package, x.BlendGeometry.Resource.Key.Instance, y => true, out newModBlend, out oldModBlend), out SimModifierResource mod, out SimModifierResource original2))
                    {
                        modifier.Instance = mod.Key.Instance;
                        // The cloned modifier must point at the cloned blend geometry, not the
                        // adult one.
                        mod.BlendGeometry.Resource.Key.Set(newModBlend.Key);
                        // Recording the pair lets later presets take the mapped branch for this
                        // modifier.
                        map[original2.Key.Instance] = mod.Key.Instance;
                        originalAGSet.Instances.Add(new AgeGenderMapResource.InstanceItem { Instance = original2.Key.Instance });
                        toddlerAGSet.Instances.Add(new AgeGenderMapResource.InstanceItem { Instance = mod.Key.Instance });
                        Unscramble(newModBlend);
                    }
                }
            }


            foreach (var sculpt in preset.Sculpts)
            {
                // Same steps as for modifiers: mapped sculpts are pointed at the map's value,
                // unmapped ones are cloned with their blend geometry.
                if (map.TryGetValue(sculpt.Instance, out ulong adult))
                {
                    sculpt.Instance = adult;
                }
                else if (includeGeometry)
                {
                    BlendGeometryResource oldSculptBlend = null;
                    BlendGeometryResource newSculptBlend = null;
                    if (Clone<SculptResource>(package,
                        sculpt.Instance, x => x.BlendGeometry?.Resource?.Key != null &&
                    Clone<BlendGeometryResource>(package, x.BlendGeometry.Resource.Key.Instance, y => true, out newSculptBlend, out oldSculptBlend), out SculptResource res, out SculptResource original2))
                    {
                        sculpt.Instance = res.Key.Instance;
                        res.BlendGeometry.Resource.Key.Set(newSculptBlend.Key);
                        map[original2.Key.Instance] = res.Key.Instance;
                        originalAGSet.Instances.Add(new AgeGenderMapResource.InstanceItem { Instance = original2.Key.Instance });
                        toddlerAGSet.Instances.Add(new AgeGenderMapResource.InstanceItem { Instance = res.Key.Instance });
                        Unscramble(newSculptBlend);
                    }
                }
            }
            // The age-gender map is added only when it records at least one pair and no resource
            // with its key is in the package yet.
            if (originalAGSet.Instances.Any() && package.FindKey(ageGenderMap.Key) == null)
            {
                package.Add(ageGenderMap, DBPFCompressionType.Zlib);
            }
            package.Add(preset, DBPFCompressionType.Zlib);
            return preset;
        }

        public CASPreset ToddlerizeSimplePreset(IDBPFPackage package)
        {
            return ToddlerizePreset(package, false);
        }

        /// <summary>
        /// Returns false when the instance is 0, the resource is missing, or the condition rejects
        /// it. Otherwise it returns the clone at the derived instance, reusing one already in the
        /// package or adding a new copy, and carries the original's name with "_Toddler" appended.
        /// </summary>
        private static bool Clone<T>(IDBPFPackage package, ulong instance, Func<T, bool> condition, out T clone, out T original)
            where T : PackedResource, new()
        {
            var provider = new PackageResourceProvider(package);
            if (instance != 0)
            {
                var orig = provider.Find<T>(instance);
                if (orig != null && condition(orig))
                {
                    var cloneInstance = FNV.Hash64(instance, BatchFixInstanceSuffix);
                    var c = provider.Find<T>(cloneInstance);
                    if (c == null && orig != null)
                    {
                        c = orig.Copy();
                        c.Key.Instance = cloneInstance;
                        package.Add(c, DBPFCompressionType.Zlib);
                        var origName = package.GetName(orig.Key.Instance);
                        if (!string.IsNullOrWhiteSpace(origName))
                        {
                            package.SetName(c.Key.Instance, origName + "_Toddler");
                        }
                    }
                    clone = c;
                    original = orig;
                    return true;
                }
            }
            clone = default;
            original = default;
            return false;
        }

        /// <summary>
        /// Renumbers each LOD's vertex deltas with the matching entry of the remap table; Zip stops
        /// at the shorter list, so LODs beyond the table are left unchanged.
        /// </summary>
        public static void Unscramble(BlendGeometryResource blendGeometry)
        {
            var remaps = BRADATOJson.DeserializeObject<Dictionary<int, int>[]>(Res.GetString("SolneNia.Resources.BatchFixes.ToddlerPresetScramble2024.HeadRemaps.json"));
            foreach (var x in blendGeometry.Lods.Zip(remaps, (a, b) => Tuple.Create(a, b)))
            {
                var lod = x.Item1;
                var remap = x.Item2;
                // Ids mapped to -1 are deleted first; without this step they would be renumbered
                // to -1 below.
                var dels = remap.Where(x => x.Value == -1).Select(x => x.Key).ToList();
                lod.VertexDeltas.RemoveAll(x => dels.Contains(x.Id));
                // A snapshot, because deltas are removed while iterating; ids missing from the
                // remap are dropped.
                foreach (var v in lod.VertexDeltas.ToArray())
                {
                    if (remap.TryGetValue(v.Id, out int adult))
                    {
                        v.Id = adult;
                    }
                    else
                    {
                        lod.VertexDeltas.Remove(v);
                    }
                }
                // Several source ids can map to one target id; such groups are merged into one
                // delta.
                var dups = lod.VertexDeltas.GroupBy(x => x.Id).Where(x => x.Count() > 1).ToArray();
                foreach (var dup in dups)
                {
                    // Each component is averaged only over deltas that have a position, e.g.
                    // (1,0,0) and (3,0,0) give (2,0,0); with none it is zero. Normals are merged
                    // the same way.
                    var position = dup.Any(x => x.HasPosition) ? new System.Numerics.Vector3(dup.Where(x => x.HasPosition).Average(x => x.Position.X),
                        dup.Where(x => x.HasPosition).Average(x => x.Position.Y), dup.Where(x => x.HasPosition).Average(x => x.Position.Z))
                        : System.Numerics.Vector3.Zero;
                    var normal = dup.Any(x => x.HasNormal) ? new System.Numerics.Vector3(dup.Where(x => x.HasNormal).Average(x => x.Normal.X),
                        dup.Where(x => x.HasNormal).Average(x => x.Normal.Y), dup.Where(x => x.HasNormal).Average(x => x.Normal.Z))
                        : System.Numerics.Vector3.Zero;
                    lod.VertexDeltas.RemoveAll(x => x.Id == dup.Key);
                    // The flags are derived from the result, so an average of exactly zero ends up
                    // marked as absent.
                    lod.VertexDeltas.Add(new BlendVertex(dup.Key, position, normal)
                    {
                        HasNormal = normal != System.Numerics.Vector3.Zero,
                        HasPosition = position != System.Numerics.Vector3.Zero,
                    });
                }
            }
        }
    }
}
