/*
 * Serves as the base view-model for custom-content editing. It puts a provider over the local
 * package and a remote provider into one composite source. Model resources are walked through that
 * source to yield their material sets, per-variant materials and renderable submeshes with diffuse
 * textures and optional position offsets. Instances form a tree through weak parent links.
 * FindResource keeps one cached result per key until UnCache or Dispose removes it. Sims4Lod and
 * Sims4Mesh inherit all of this, taking their Window from the parent they are given.
 */
using SolneNia.Data;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SolneNia.ViewModels.Generic {
    /// <summary>
    /// Holds the resource sources, the parent link, a per-instance resource cache and the
    /// model-walking helpers that subclasses share.
    /// </summary>
    public abstract class Sims4CustomContent : ViewModelBase, ISims4CustomContent, IStudioView, IDisposable {
        public virtual int SortOrder { get { return 0; } }

        /// <summary>
        /// Main Sims 4 window title
        /// </summary>
        public string Title { get { return "Studio"; } }

        // Resource sources
        private IResourceProvider remote_source;
        private IResourceProvider local_source;
        private IDBPFPackage local_package;

        /// <summary>
        /// Built in the constructor from the local provider and the remote provider, added in that
        /// order.
        /// </summary>
        private CompositeResourceProvider global_source;

        /// <summary>
        /// Held weakly, so a child does not keep its parent alive; Parent returns null when no
        /// parent was given or the parent has been collected.
        /// </summary>
        private WeakReference parent;

        #region Parent

        /// <summary>
        /// Reuses the other instance's window, remote source and package, and makes that instance
        /// the parent; the new instance still builds its own package provider, composite and cache.
        /// </summary>
        public Sims4CustomContent(ISims4CustomContent other) : this(other.Window, other.RemoteSource, other.LocalPackage, other) { }
        #endregion

        #region Properties

        public ISims4CustomContent Parent { get { return parent.Target as ISims4CustomContent; } }

        /// <summary>
        /// Climbs Parent links until one is null, so a collected ancestor ends the climb early and
        /// the node below it is returned.
        /// </summary>
        public ISims4CustomContent Root { get { ISims4CustomContent node = this; while (node.Parent != null) node = node.Parent; return node; } }

        public IResourceProvider RemoteSource { get { return remote_source; } }
        public IResourceProvider LocalSource { get { return local_source; } }
        public IDBPFPackage LocalPackage { get { return local_package; } }

        public IResourceProvider GlobalSource { get { return global_source; } }

        private IWindow window;
        /// <summary>
        /// IsChanged and the change notification fire only when the value actually differs.
        /// </summary>
        public IWindow Window { get { return window; } set { if (Equals(window, value)) return; window = value; IsChanged = true; OnPropertyChanged("Window"); } }

        private bool swatch_reordering = false;
        public bool SwatchReordering { get { return swatch_reordering; } set { if (swatch_reordering == value) return; swatch_reordering = value; IsChanged = true; OnPropertyChanged("SwatchReordering"); } }

        #endregion
        #region Model Collection Unrolling Enumerables

        #region Materials

        /// <summary>
        /// Enumerates the material sets belonging to a model
        /// </summary>
        /// <returns></returns>
        public virtual IEnumerable<MaterialSet> MaterialSetsFromModel(IResourceKey key) {
            // A null handle for the key yields nothing. Otherwise each LOD entry is resolved and
            // the material sets of its meshes are yielded in first-seen order.
            var model = GlobalSource.Find(key);
            if (model != null) {
                var geom = model.Data<SolneNia.Data.IO.BuyBuild.Geometry.Model>();

                foreach (var entry in geom.Lods) {
                    var lod = entry.Model.Resource as SolneNia.Data.IO.BuyBuild.Geometry.ModelLOD;
                    // Falls back to looking the LOD up by key when the entry does not carry a
                    // parsed ModelLOD; LODs found neither way are skipped.
                    if (lod == null) lod = GlobalSource.Find(entry.Model.Resource.Key)?.Data<SolneNia.Data.IO.BuyBuild.Geometry.ModelLOD>();
                    if (lod == null) continue;

                    var msets = new List<MaterialSet>();
                    foreach (var mesh in lod.Meshes) {
                        var mat = mesh.Material.Resource;
                        var mtst = mat as MaterialSet;
                        // Skips duplicates only within one LOD, so meshes using sets A, A, B in
                        // LOD0 and A in LOD1 yield A, B, A.
                        if (mtst != null && !msets.Any(x => x == mtst)) msets.Add(mtst);
                    }
                    foreach (var mset in msets) yield return mset;
                }
            }
        }

        /// <summary>
        /// Enumerates the directly linked materials of a model
        /// </summary>
        /// <returns></returns>
        public virtual IEnumerable<MaterialDefinition> MaterialsFromModel(IResourceKey key, uint variant) {
            var model = GlobalSource.Find(key);
            if (model != null) {
                var geom = model.Data<SolneNia.Data.IO.BuyBuild.Geometry.Model>();

                foreach (var entry in geom.Lods) {
                    var lod = entry.Model.Resource as SolneNia.Data.IO.BuyBuild.Geometry.ModelLOD;
                    if (lod == null) lod = GlobalSource.Find(entry.Model.Resource.Key)?.Data<SolneNia.Data.IO.BuyBuild.Geometry.ModelLOD>();
                    if (lod == null) continue;

                    // Only meshes whose material is a definition or a set are visited; other
                    // material kinds are left out.
                    foreach (var mesh in lod.Meshes.Where(x => x.Material.Resource is MaterialDefinition || x.Material.Resource is MaterialSet)) {
                        // A direct definition wins; for a set, the first entry with the matching
                        // variant is used. With entries for variants 1 and 2 and variant 3
                        // requested, this is null and null is yielded.
                        var mat_res = (mesh.Material.Resource as MaterialDefinition) ?? (mesh.Material.Resource as MaterialSet)?.Entries.Where(x => x.VariantId == variant).Select(x => x.Material.Resource as MaterialDefinition).FirstOrDefault();
                        yield return mat_res;
                    }
                }
            }
        }

        #endregion
        #region From Single Script

        /// <summary>
        /// Enumerates all MeshObjects from a ModelLOD, combining all of the submeshes and pulling out the diffuse textures as well.
        /// </summary>
        /// <returns></returns>
        public virtual IEnumerable<MeshData> MeshesFromModel(IResourceKey key, uint variant, float offset_x = 0, float offset_y = 0, float offset_z = 0, float abs_offset_x = 0, float abs_offset_y = 0, float abs_offset_z = 0) {
            var model = GlobalSource.Find(key);
            if (model != null) {
                // Pull resources
                var geom = model.Data<SolneNia.Data.IO.BuyBuild.Geometry.Model>();
                // Unlike the two methods above, only LOD entries that already carry a parsed
                // ModelLOD are used; no lookup by key is tried.
                foreach (var lod in geom.Lods.Where(x => x.Model.Resource is SolneNia.Data.IO.BuyBuild.Geometry.ModelLOD).Select(x => x.Model.Resource as SolneNia.Data.IO.BuyBuild.Geometry.ModelLOD)) {
                    foreach (var mesh in lod.Meshes.Where(x => x.Material.Resource is MaterialDefinition || x.Material.Resource is MaterialSet)) {
                        #region Grab Diffuse
                        // Pull the material reference
                        var mat_res = (mesh.Material.Resource as MaterialDefinition) ?? (mesh.Material.Resource as MaterialSet)?.Entries.Where(x => x.VariantId == variant).Select(x => x.Material.Resource as MaterialDefinition).FirstOrDefault();

                        // Pull the first instance of a diffuse image, or none
                        var diffuse_key = mat_res?.Material?.DiffuseMap?.Texture?.Key ?? null;

                        // The texture is fetched only when the material names a diffuse map; a
                        // missing resource leaves the texture null.
                        var diffuse_tex = diffuse_key != null ? GlobalSource.Find(diffuse_key)?.Data<SolneNia.Data.IO.Images.DSTImageResource>() : null;

                        // Decompress it into a traditional texture for rendering
                        IBitmap decompressed_dds = null;
                        // When no texture was found this stays null, and each submesh then gets an
                        // array holding one null entry.
                        if (diffuse_tex != null) decompressed_dds = TC.DDS.DecompressImage(diffuse_tex.DDS, false);
                        #endregion

                        #region Extract Offsets 

                        // Relative X and Z offsets are scaled by these bounding-box widths, while
                        // Y is never scaled.
                        float lod_extent_x = Math.Abs(mesh.Bounds.Max.X - mesh.Bounds.Min.X);
                        float lod_extent_z = Math.Abs(mesh.Bounds.Max.Z - mesh.Bounds.Min.Z);

                        #endregion

                        // Yield combined meshes
                        foreach (var submesh in mesh.RenderableMeshes) {
                            // Replaces whatever texture array the submesh object held before.
                            submesh.DiffuseTexture = new[] { decompressed_dds };

                            // Offsets are applied only when at least one relative or absolute
                            // offset is non-zero. The shift is added to the vertices in place, so
                            // yielding the same submesh again moves it twice.
                            if (offset_x != 0 || offset_y != 0 || offset_z != 0 || abs_offset_x != 0 || abs_offset_y != 0 || abs_offset_z != 0) foreach (var vx in submesh.Verts) {
                                    // With bounds X from -0.5 to 1.5 the extent is 2, so offset_x
                                    // 0.5 and abs_offset_x 1 move each vertex by 2 * 0.5 + 1 = 3.
                                    vx.Position[0] += lod_extent_x * offset_x + abs_offset_x;
                                    vx.Position[1] += offset_y + abs_offset_y;
                                    vx.Position[2] += lod_extent_z * offset_z + abs_offset_z;
                                }

                            yield return submesh;
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
        #region Support

        /// <summary>
        /// Default resource source for this instance.
        /// This defaults to the whole GlobalSource group, but different instances can specify a local-only/etc source
        /// </summary>
        /// <returns></returns>
        protected virtual IResourceProvider DefaultResourceProvider() { return GlobalSource; }

        // Resource cache
        private Dictionary<IResourceKey, IPackedResource> local_cache = new Dictionary<IResourceKey, IPackedResource>();

        /// <summary>
        /// Finds a Sims 4 resource of the given key, in the default resource provider
        /// </summary>
        /// <typeparam name="TResource"></typeparam>
        /// <param name="key"></param>
        /// <returns></returns>
        public TResource FindResource<TResource>(IResourceKey key) where TResource : PackedResource, new() {
            // The first lookup for a key fixes the cached object. A later call with another
            // TResource gets that same object, and the final as-cast returns null if it is not a
            // TResource.
            if (!local_cache.ContainsKey(key)) {
                var type = typeof(TResource);
                var handle = DefaultResourceProvider().Find(key);
                PackedResource obj = null;
                if (handle != null) {
                    try {
                        // A failed read or a failed cast is caught here and cached as an
                        // unreadable placeholder that keeps the exception.
                        obj = (TResource)(object)handle.Data(type);
                    } catch (Exception ex) {
                        obj = new UnreadableDataResource(key) { Error = ex };
                    }
                }
                // Reached when the key was not found by the default provider.
                if (obj == null) {
                    obj = new UnreadableDataResource(key) { Error = new Exception("Missing resource") };
                }
                local_cache[key] = obj;
            }
            // Placeholders come back as null unless TResource is the placeholder type itself, so
            // callers must check for null.
            return local_cache[key] as TResource;
        }

        /// <summary>
        /// Removes a resource from the cache
        /// </summary>
        public void UnCache(IResourceKey key) {
            // Does nothing for keys that are not cached; the next FindResource call reads the
            // resource again.
            if (local_cache.ContainsKey(key)) local_cache.Remove(key);
        }
        #endregion

        /// <summary>
        /// The parent defaults to null, which makes this instance a root.
        /// </summary>
        public Sims4CustomContent(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ISims4CustomContent parent = null) {
            // Goes through the property setter, so a non-null window already marks the instance as
            // changed.
            Window = window;
            this.parent = new WeakReference(parent);
            this.local_package = localPackage;

            // Wraps the supplied package so it can be searched next to the remote provider.
            this.local_source = new PackageResourceProvider(localPackage);
            this.remote_source = remoteSource;

            this.global_source = new CompositeResourceProvider();
            global_source.Add(local_source);
            global_source.Add(remote_source);

            // The field starts false, so this sets IsChanged and raises a change notification
            // during construction.
            SwatchReordering = true;
        }

        #region IDisposable Support
        protected bool disposed = false;

        /// <summary>
        /// Drops the package reference, disposes the local provider and empties the cache. A second
        /// call skips the provider because the field is already null.
        /// </summary>
        public virtual void Dispose() {
            if (local_package != null) local_package = null;

            if (local_source != null) {
                local_source.Dispose();
                local_source = null;
            }

            local_cache?.Clear();
            disposed = true;
        }
        #endregion

    }

    public abstract class Sims4Lod : Sims4CustomContent {
        /// <summary>
        /// The parent must not be null, because its Window is read before the base constructor
        /// runs.
        /// </summary>
        public Sims4Lod(IResourceProvider remoteSource, IDBPFPackage localPackage, Sims4CustomContent parent) : base(parent.Window, remoteSource, localPackage, parent) { }

        /// <summary>
        /// Replacing the collection raises a change notification and marks the instance changed;
        /// equal values are ignored.
        /// </summary>
        private ObservableCollection<Sims4Mesh> meshes;
        public ObservableCollection<Sims4Mesh> Meshes { get { return meshes; } set { if (Equals(meshes, value)) return; meshes = value; IsChanged = true; OnPropertyChanged("Meshes"); } }
    }

    public class Sims4Mesh : Sims4CustomContent {
        /// <summary>
        /// Like Sims4Lod, this reads the window from the parent, so a null parent throws here.
        /// </summary>
        public Sims4Mesh(IResourceProvider remoteSource, IDBPFPackage localPackage, Sims4CustomContent parent) : base(parent.Window, remoteSource, localPackage, parent) { }
    }
}
