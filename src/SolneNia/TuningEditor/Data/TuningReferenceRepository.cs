using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.TuningEditor.Data
{
    using Interfaces;
    using SolneNia.Shared;

    internal class TuningReferenceRepository : ITuningReferenceRepository
    {
        /// <summary>
        /// The lock is static, so Init calls on any instance wait on the same lock.
        /// </summary>
        private static object initLock = new object();

        /// <inheritdoc/>
        public List<TuningReference> GameTunings { get; set; }

        public TuningReferenceRepository() { }

        /// <inheritdoc/>
        public bool Initialized { get; set; }

        public void Init()
        {
            if (Initialized) return;

            lock (initLock)
            {

                List<TuningReference> tunings = new List<TuningReference>(100_000);

                foreach(var tuning in AppModel.Instance.GameFileTable.TuningItems)
                {
                    // Each file named in the game file table is opened from the combined tuning
                    // folder. XmlResolver is null, so no external DTDs or entities are fetched
                    // while reading.
                    using (var stream = File.OpenRead(Path.Combine(AppGlobals.StudioCombinedTuningFolder, tuning.Filename)))
                    {
                        using (var reader = new XmlTextReader(stream) { XmlResolver = null })
                        {
                            var groupId = tuning.GroupId;

                            tunings.AddRange(Extract(reader, tuning, groupId));
                        }
                    }
                }
                // The list is stored before the flag is set, so code that sees Initialized as true
                // also finds GameTunings filled.
                this.GameTunings = tunings;
                Initialized = true;
            }
        }



        List<TuningReference> _regionalTunings = null;

        /// <inheritdoc/>
        public List<TuningReference> RegionalTunings
        {
            get
            {
                if (_regionalTunings == null)
                {
                    // The list is built once from Regional and then cached; assigning null makes
                    // the next read scan again.
                    _regionalTunings = new List<TuningReference>(Regional);
                }
                return _regionalTunings;
            }
            set
            {
                _regionalTunings = value;
            }
        }

        /// <inheritdoc/>
        public IEnumerable<TuningReference> Regional
        {
            get
            {
                var path = AppModel.Instance.CurrentDocument?.Package.Filename;
                // With no open document the path is null, File.Exists returns false, and the
                // result is empty.
                if (!File.Exists(path)) return Enumerable.Empty<TuningReference>();
                // Searches the open package's folder and all its subfolders, leaving out the open
                // package itself.
                var files = Directory.GetFiles(Path.GetDirectoryName(path), "*.package", System.IO.SearchOption.AllDirectories)
                    .Where(p => p!=path).ToArray();
                return GetTuningReferencesFromFolder(files);
            }
        }

        List<TuningReference> _studioModsTunings = null;

        /// <inheritdoc/>
        public List<TuningReference> StudioModsTunings
        {
            get
            {
                if (_studioModsTunings == null)
                {
                    _studioModsTunings = new List<TuningReference>(StudioMods);
                }
                return _studioModsTunings;
            }
            set
            {
                _studioModsTunings = value;
            }
        }

        /// <inheritdoc/>
        public IEnumerable<TuningReference> StudioMods
        {
            get
            {
                var files = Directory.GetFiles(AppGlobals.StudioModsFolder, "*.package", System.IO.SearchOption.AllDirectories);

                return GetTuningReferencesFromFolder(files);
            }
        }

        private IEnumerable<TuningReference> GetTuningReferencesFromFolder(string[] files)
        {
            var result = new List<TuningReference>();
            foreach (var package_file in files)
            {
                var package = new DBPFPackage(package_file, true);
                foreach (IDBPFResourcePointer entry in package.Entries.Where(x => WarehouseResourceViewModelBase.TuningResourceTypes.Contains(x.Type)))
                {
                    // An entry that fails to fetch or parse is skipped, and scanning goes on with
                    // the next entry.
                    try
                    {
                        Type type = WarehouseResourceClassMap.Instance.GetResourceType(entry.Type);
                        var tuning = package.FetchResource(type, entry, true) as TuningResourceBase;
                        var XD = XDocument.Parse(tuning.XmlText);

                        foreach (var xmlsource in Extract(new[] { XD }))
                        {
                            // Duplicates are removed by Instance across every scanned package, so
                            // the first entry seen keeps its place; the Any scan makes this cost
                            // grow with the square of the result size.
                            if (!result.Any(x => x.Instance == xmlsource.Instance))
                            {
                                result.Add(xmlsource);
                            }
                        }
                    }
                    catch (Exception) { }
                }
            }

            return result;
        }

        /// <inheritdoc/>
        public IEnumerable<TuningReference> Local
        {
            get
            {
                // The null-conditional chain gives null when there is no document, warehouse or
                // resource list, and the check below turns that into an empty sequence. The XML is
                // parsed again on each enumeration.
                var tuningResources = AppModel.Instance.CurrentDocument?.Warehouse?.Resources?.Where(x => x.IsTuning)?.Select(x => x.XmlData).Where(x => x != null).Select(x => XDocument.Parse(x.XmlText));
                if (tuningResources != null)
                {
                    return this.Extract(tuningResources);
                }
                return Enumerable.Empty<TuningReference>();
            }
        }

        /// <inheritdoc/>
        public IEnumerable<TuningReference> All =>
            Local.Union(StudioModsTunings).Union(GameTunings);

        IEnumerable<TuningReference> ITuningReferenceRepository.GameTunings => GameTunings;

        private IEnumerable<TuningReference> Extract(XmlTextReader reader, TuningMetadata t, uint group)
        {
            while (!reader.EOF)
            {
                reader.Read();
                if (reader.NodeType != XmlNodeType.Element) continue;
                switch(reader.Name)
                {
                    case "I":
                    case "M":
                        yield return new TuningReference()
                        {
                            Instance = reader.GetAttribute("s") ?? "",
                            Class = reader.GetAttribute("c") ?? "",
                            Metadata = t,
                            Name = reader.GetAttribute("n") ?? "",
                            Type = reader.GetAttribute("i") ?? "module",
                        };
                        break;
                }
            }
        }
        /// <summary>
        /// Unlike the reader version, missing s, c and n attributes stay null here, and only the
        /// type falls back to "module". The query is deferred, so each enumeration walks the
        /// documents again.
        /// </summary>
        public IEnumerable<TuningReference> Extract(IEnumerable<XDocument> combined, TuningMetadata metadata = null)
        {
            // Get all I and M elements from within all combined XDocs and read their s, i, c and n attributes
            return from I in combined.Descendants().Where(x => x.Name == XName.Get("I") || x.Name == XName.Get("M"))
                                      .Select(e => new { e, s = e.Attribute("s")?.Value })
                                      .Select(a => new { a, i = a.e.Attribute("i")?.Value })
                                      .Select(a => new { a, c = a.a.e.Attribute("c")?.Value })
                                      .Select(a => new { a, n = a.a.a.e.Attribute("n")?.Value })
                   select new TuningReference()
                   {
                       Name = I.n,
                       Class = I.a.c,
                       Instance = I.a.a.a.s,
                       Type = I.a.a.i ?? "module",
                       Metadata = metadata
                   };
        }

        public IEnumerable<TuningReference> FindAll(string type, string class_restriction)
        {
            var cls_restr = new List<string>();
            if(!string.IsNullOrEmpty(class_restriction))
            {
                // Class restrictions are split on commas and matched exactly, without trimming.
                // "Buff,Trait" accepts Buff and Trait, while "Buff, Trait" looks for " Trait". An
                // empty type or an empty restriction matches everything.
                cls_restr.AddRange(class_restriction.Split(',').Where(x => !string.IsNullOrEmpty(x)));
            }
            return All.Where(e => string.IsNullOrEmpty(type) || e.Type == type).Where(e => !cls_restr.Any() || cls_restr.Contains(e.Class)).OrderBy(x => x.Name);
        }

        /// <summary>
        /// Union relies on TuningReference equality: the same Instance, Class and runtime type and
        /// the very same Metadata object. Local and mod references carry null metadata and can
        /// merge with each other, but neither merges with game references. GameTunings must already
        /// be filled by Init, because Union rejects a null source.
        /// </summary>
        IEnumerable<TuningReference> ITuningReferenceRepository.All() => All;
    }
}
