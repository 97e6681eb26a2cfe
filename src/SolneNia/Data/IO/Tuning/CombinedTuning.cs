using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using SolneNia.Data.FileDb;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using SolneNia.Shared;
using SolneNia.TuningEditor.Data;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Data.IO.Tuning
{
    /// <summary>
    /// Reads the game's combined tuning, which the file table writes out as one XML file per
    /// combined tuning resource: lists its instances, takes single instances out of it as tuning
    /// resources, and writes comments naming the tunings and strings that values point at.
    /// </summary>
    public static class CombinedTuning
    {
        private static XDocument Load(TuningMetadata metadata)
        {
            using (var stream = File.OpenRead(Path.Combine(Sims4FileTable.TuningRoot, metadata.Filename)))
                return XDocument.Load(new XmlTextReader(stream) { XmlResolver = null });
        }

        public static IEnumerable<XDocument> GetCombinedXDocuments()
        {
            return AppModel.Instance.GameFileTable.TuningItems.OrderBy(x => x.GroupId).Select(Load).ToArray();
        }

        /// <summary>
        /// Instances ("I") and modules ("M", of type "module") of every combined file.
        /// </summary>
        public static IEnumerable<TuningReference> ExtractTuningInstanceNames(IEnumerable<TuningMetadata> items)
        {
            return items.SelectMany(metadata => Load(metadata).Descendants()
                .Where(e => e.Name.LocalName == "I" || e.Name.LocalName == "M")
                .Select(e => new TuningReference
                {
                    Name = e.Attribute("n")?.Value ?? "",
                    Class = e.Attribute("c")?.Value ?? "",
                    Instance = e.Attribute("s")?.Value ?? "",
                    Type = e.Attribute("i")?.Value ?? "module",
                    Metadata = metadata,
                })).ToArray();
        }

        /// <summary>
        /// A copy of each referenced instance in which every shared node reference ("r" with an
        /// "x" id) is replaced by the node with that id from the file's shared section, named as the
        /// reference names it. A reference without metadata is looked for in every combined file.
        /// </summary>
        public static IEnumerable<XElement> ExtractMergedTuning(bool document, TuningReference[] references, IStringTableCache strings, Sims4FileTable table, bool includeClass = false)
        {
            var docs = new Dictionary<TuningMetadata, XDocument>();
            var names = document ? NameMap(table) : null;
            foreach (var reference in references.Where(x => x != null))
            {
                foreach (var metadata in reference.Metadata != null ? new[] { reference.Metadata } : table.TuningItems)
                {
                    if (!docs.TryGetValue(metadata, out var doc))
                        docs[metadata] = doc = Load(metadata);
                    var instance = doc.Descendants().FirstOrDefault(e => (e.Name.LocalName == "I" || e.Name.LocalName == "M") && e.Attribute("s")?.Value == reference.Instance);
                    if (instance == null)
                        continue;
                    var shared = doc.Descendants().Where(e => e.Parent?.Name.LocalName == "g" && e.Attribute("x") != null)
                        .GroupBy(e => e.Attribute("x").Value).ToDictionary(g => g.Key, g => g.First());
                    var merged = Merge(instance, shared);
                    if (document)
                        Document(merged, names, strings, includeClass);
                    yield return merged;
                    break;
                }
            }
        }

        private static XElement Merge(XElement element, Dictionary<string, XElement> shared)
        {
            var x = element.Name.LocalName == "r" ? element.Attribute("x")?.Value : null;
            if (x != null && shared.TryGetValue(x, out var target))
            {
                var copy = Merge(target, shared);
                copy.SetAttributeValue("x", null);
                if (element.Attribute("n") != null)
                    copy.SetAttributeValue("n", element.Attribute("n").Value);
                return copy;
            }
            return new XElement(element.Name, element.Attributes(),
                element.Nodes().Select(n => n is XElement child ? Merge(child, shared) : (object)n));
        }

        /// <summary>
        /// Each merged instance as a tuning resource of its type (group 0), found the way the
        /// Warehouse finds resource classes.
        /// </summary>
        public static Task<TuningResourceBase[]> ExtractTuningResources(TuningReference[] references, bool document, bool includeClass)
        {
            return Task.Run(() => ExtractMergedTuning(document, references, AppModel.Instance.GlobalStringTable, AppModel.Instance.GameFileTable, includeClass)
                .Select(ToResource).ToArray());
        }

        public static Task ExtractTuningResources2(TuningReference[] references, bool document, bool includeClass, Action<TuningResourceBase> action)
        {
            return Task.Run(() =>
            {
                foreach (var element in ExtractMergedTuning(document, references, AppModel.Instance.GlobalStringTable, AppModel.Instance.GameFileTable, includeClass))
                    action(ToResource(element));
            });
        }

        private static TuningResourceBase ToResource(XElement element)
        {
            var key = new ResourceKey(TuningResourceBase.GetTypeId(element.Attribute("i")?.Value), 0,
                ulong.Parse(element.Attribute("s")?.Value ?? "0", CultureInfo.InvariantCulture));
            var resource = WarehouseResourceClassMap.Instance.GetResourceInstance(key) as TuningResourceBase ?? new TuningResource(key);
            resource.XmlText = ToText(new XDocument(element));
            return resource;
        }

        private static string ToText(XDocument doc)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + Environment.NewLine + doc.ToString();
        }

        private static Dictionary<string, TuningReference> NameMap(Sims4FileTable table)
        {
            return ExtractTuningInstanceNames(table.TuningItems).GroupBy(x => x.Instance).ToDictionary(g => g.Key, g => g.First());
        }

        /// <summary>
        /// Gives every value ("T" or "E" element) that names a known tuning instance, or a string
        /// key found in the string tables, a comment with that tuning's name (and class) or that
        /// string's text. Comments from an earlier run are replaced.
        /// </summary>
        public static void DocumentInstanceNode(IResourceProvider files, Sims4FileTable table, TuningResourceBase[] resources, bool includeClass = false)
        {
            var strings = new StringTableCache();
            strings.InitGlobal(files);
            var names = NameMap(table);
            foreach (var resource in resources)
            {
                var doc = resource.Document;
                if (doc?.Root == null)
                    continue;
                Document(doc.Root, names, strings, includeClass);
                resource.XmlText = ToText(doc);
            }
        }

        private static void Document(XElement root, Dictionary<string, TuningReference> names, IStringTableCache strings, bool includeClass)
        {
            foreach (var value in root.DescendantsAndSelf().Where(e => (e.Name.LocalName == "T" || e.Name.LocalName == "E") && !e.HasElements).ToArray())
            {
                var text = value.Nodes().OfType<XText>().FirstOrDefault()?.Value?.Trim();
                if (string.IsNullOrEmpty(text))
                    continue;
                string comment = null;
                if (names.TryGetValue(text, out var reference))
                    comment = includeClass && !string.IsNullOrEmpty(reference.Class) ? $"{reference.Class}: {reference.Name}" : reference.Name;
                else if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && uint.TryParse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var key))
                    comment = strings?.GetValue(key);
                if (string.IsNullOrEmpty(comment))
                    continue;
                value.Nodes().OfType<XComment>().Remove();
                value.Add(new XComment(comment.Replace("--", "- -")));
            }
        }
    }
}
