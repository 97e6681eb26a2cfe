/*
 * Builds ResourceKeyReference lists for requested resource types. It combines the open document's
 * warehouse resources with game-file resources, which are cached per type on first request. Find
 * looks up one instance in the global files, trying the given types in order. FindAll first fills
 * the cache for each requested type, then merges locals with the cached globals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Logging;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;
using SolneNia.TuningEditor.Data;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared.ViewModels.Tuning.Data.Impl
{
    public class ResourceKeyReferenceRepository : IResourceKeyReferenceRepository
    {
        /// <summary>
        /// Game-file references keyed by resource type. InitGlobal fills each key once, and nothing
        /// shown clears it.
        /// </summary>
        public Dictionary<uint, List<ResourceKeyReference>> Cache { get; set; }
        public ResourceKeyReferenceRepository()
        {
            this.Cache = new Dictionary<uint, List<ResourceKeyReference>>();
        }
        /// <summary>
        /// An iterator, so the current document is read when the sequence is enumerated. It yields
        /// nothing if no document or warehouse is open.
        /// </summary>
        public IEnumerable<ResourceKeyReference> Locals
        {
            get
            {
                var resources = AppModel.Instance.CurrentDocument?.Warehouse?.Resources;
                if (resources != null)
                {
                    foreach (var x in resources)
                    {
                        yield return new ResourceKeyReference()
                        {
                            Instance = x.Key.Instance.ToString(),
                            Type = x.Key.Type,
                            Group = x.Key.Group,
                            Name = x.DisplayName
                        };
                    }
                }
            }
        }
        /// <summary>
        /// The first type whose resource resolves wins. For example, with types [A, B], B is tried
        /// only when A has no match.
        /// </summary>
        public ResourceKeyReference Find(ulong instance, params uint[] type)
        {
            foreach (var t in type)
            {
                var rt = WarehouseResourceClassMap.Instance.GetResourceType(t);
                var res = AppModel.Instance.GlobalFiles.Find(t, instance)?.Data(rt);
                if (res != null)
                {
                    return new ResourceKeyReference()
                    {
                        Type = t,
                        Group = res.Key.Group,
                        Instance = instance.ToString(),
                        Name = (res as IDisplayName)?.DisplayName ?? ""
                    };
                }
            }
            // When nothing matches, the result has no type, and its instance text is empty for
            // instance 0.
            return new ResourceKeyReference()
            {
                Instance = instance == 0 ? String.Empty : instance.ToString()
            };
        }
        public IEnumerable<ResourceKeyReference> FindAll(params uint[] type)
        {
            foreach (var t in type)
            {
                InitGlobal(t);
            }
            // Union removes duplicates by type, group and instance, keeping the local entry.
            // Cached entries all have group 0, so they only merge with locals in group 0.
            return Locals.Where(x => type.Contains(x.Type)).Union(Cache.Where(x => type.Contains(x.Key)).SelectMany(x => x.Value));
        }
        private void InitGlobal(uint t)
        {
            // TryGetValue leaves entities null when this type is not cached yet.
            this.Cache.TryGetValue(t, out var entities);

            var rt = WarehouseResourceClassMap.Instance.GetResourceType(t);
            // Display names are read only for types whose class implements IDisplayName, and never
            // for DSTImageResource.
            var canDisplay = typeof(IDisplayName).IsAssignableFrom(rt) && rt != typeof(DSTImageResource);

            if (entities == null)
            {
                entities = new List<ResourceKeyReference>();
                foreach (var x in AppModel.Instance.GameFiles.FindAllByType(t))
                {
                    // The default name is the instance as 16 hex digits.
                    var name = x.Instance.ToString("X16");
                    if (canDisplay)
                    {
                        // A resource that fails to decode is logged and keeps its hex name, so one
                        // bad entry does not stop the list.
                        try
                        {
                            name = ((IDisplayName)x.Data(rt)).DisplayName;
                        }
                        catch (Exception e)
                        {
                            BRADATOLog.Instance.Log(e);
                        }
                    }

                    // Group is not set here, so it stays 0.
                    entities.Add(new ResourceKeyReference()
                    {
                        Instance = x.Instance.ToString(),
                        Type = t,
                        Name = name
                    });
                }
                this.Cache[t] = entities;
            }
        }
    }
}
