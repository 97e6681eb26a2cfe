/*
 * Supplies image references from two sources. The globals are icons listed in IconCache that also
 * exist in the game files; they are built once and kept. The locals are DST image resources in the
 * open document's warehouse and are rebuilt on every access. All merges the two with Union, which
 * uses ResourceKeyReference equality on type, group and instance. Locals come first, so a local
 * image with the same key as a global one appears once, as the local entry.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.Images;
using SolneNia.Shared.ViewModels.Tuning.Data.Interfaces;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared.ViewModels.Tuning.Data.Impl
{
    public class IconRepository : ViewModelBase, IIconrepository
    {
        /// <summary>
        /// Filled on the first read of Globals and not refreshed afterwards.
        /// </summary>
        private List<ImageReference> globals;
        public IEnumerable<ImageReference> Globals
        {
            get
            {
                if (globals == null)
                {
                    globals = new List<ImageReference>();
                    foreach (var x in IconCache.Instance.GetIcons())
                    {
                        // An icon listed in the cache is kept only if the game files actually
                        // contain that image instance.
                        if (AppModel.Instance.GameFiles.Find(DSTImageResource.Type, x.instance) != null)
                        {
                            // Both sources use TuningType as the type, so references with the same
                            // key from either source compare equal.
                            globals.Add(new ImageReference()
                            {
                                Type = DSTImageResource.TuningType,
                                Group = 0,
                                Instance = x.instance.ToString(),
                                Name = Path.GetFileNameWithoutExtension(x.filename),
                                Path = x.filename
                            });
                        }
                    }
                }
                return globals;
            }
        }
        /// <summary>
        /// The same merged sequence as All.
        /// </summary>
        public IEnumerable<ImageReference> FindAll()
        {
            return this.All;
        }
        public IEnumerable<ImageReference> Local
        {
            get
            {
                // Returns an empty sequence when no document or warehouse is open, so All yields
                // only the global icons.
                return AppModel.Instance.CurrentDocument?.Warehouse?.Resources?.Where(x => x.Key.Type == DSTImageResource.Type).Select(x => new ImageReference()
                {
                    Type = DSTImageResource.TuningType,
                    Group = x.Key.Group,
                    Instance = x.Key.Instance.ToString(),
                    Name = x.Key.Instance.ToString("X16")
                }) ?? Enumerable.Empty<ImageReference>();
            }
        }
        public IEnumerable<ImageReference> All
        {
            get
            {
                return this.Local.Union(this.Globals);
            }
        }

        private class KnownIcon
        {
            public string filename { get; set; }
            public string instance { get; set; }
        }
    }
}
