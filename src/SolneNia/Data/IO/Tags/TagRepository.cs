/*
 * Builds name-to-value tables for tags from the TagValue enum plus numbers defined in JSON files,
 * and serves lookups both ways through the shared Instance. Init must run before GetName, GetValue
 * or Values is used, because it creates all three tables. Calling Init again rebuilds them.
 */
using SolneNia.Data.IO.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SolneNia.Util;
using SolneNia.Shared;
using SolneNia.Logging;


namespace SolneNia.Data.IO.Tags
{
    public class TagMetadata : IComparable<TagMetadata>
    {
        public string Name { get; set; }
        public TagValue Value { get; set; }

        public int CompareTo(TagMetadata other)
        {
            // A plain string comparison on Name gives the alphabetical order that Init sorts by.
            return Name.CompareTo(other.Name);
        }
    }
    public class TagRepository
    {
        public TagMetadata[] Values()
        {
            return values;
        }
        private Dictionary<TagValue, string> lookup;
        private Dictionary<string, TagValue> lookup2;
        private TagMetadata[] values;
        

        public static TagRepository Instance = new TagRepository();

        public void Init(string studioCustomTagsPath)
        {
            FileUtil.CreateDirectory(studioCustomTagsPath);
            //buildin tags
            List<TagMetadata> tagMetadatas = ((TagValue[])Enum.GetValues(typeof(TagValue)))
                        .Cast<TagValue>()
                        .Select(x => new TagMetadata() { Name = x.ToString(), Value = x }).ToList();
            //custom tags
            LoadCustomTags(tagMetadatas, studioCustomTagsPath);
            //sort alphabetically
            tagMetadatas.Sort();
            // After sorting, the first entry for each value wins. When a built-in name and a
            // custom name share a number, the alphabetically earlier name is used: with "Alpha"
            // and "Zed" both at 100, GetName returns "Alpha".
            lookup = tagMetadatas.GroupBy(x => x.Value)
               .Select(x => x.First())
               .ToDictionary(x => x.Value, x => x.Name);
            lookup2 = new Dictionary<string, TagValue>();
            foreach (var item in lookup)
            {
                // A name mapped to several values keeps only the first value seen. Names that lost
                // in lookup never reach this table, so GetValue("Zed") in the example above finds
                // nothing.
                if (!lookup2.ContainsKey(item.Value))
                {
                    lookup2[item.Value] = item.Key;
                }
            }
            // Keeps every entry, duplicates included, in sorted order.
            values = tagMetadatas.ToArray();
        }

        /// <summary>
        /// Loads custom tags from the json files in the given folder
        /// </summary>
        /// <param name="l"></param>
        /// <param name="studioCustomTagsPath"></param>
        private void LoadCustomTags(List<TagMetadata> l, string studioCustomTagsPath)
        {
            foreach (var jsonFile in Directory.EnumerateFiles(studioCustomTagsPath, "*.json").ToArray())
            {
                try
                {
                    using (StreamReader file = File.OpenText(jsonFile))
                    {
                        var text = file.ReadToEnd();
                        // Each file is a JSON object mapping names to unsigned numbers. A file
                        // that fails to open or parse is logged and adds nothing, and the
                        // remaining files still load.
                        var deserialized = BRADATOJson.DeserializeObjectWithoutConverters<Dictionary<string, uint>>(text);

                        if (deserialized != null)
                        {
                            foreach (var item in deserialized)
                            {
                                l.Add(new TagMetadata() { Name = item.Key, Value = (TagValue)item.Value });
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    BRADATOLog.Instance.Log(e);
                }
            }
        }

        public string GetName(TagValue tv)
        {
            if (!lookup.TryGetValue(tv, out var value))
            {
                // A number without a name falls back to its decimal text; for example, 1234 gives
                // "1234".
                return ((uint)tv).ToString();
            }
            return value;
        }
        public TagValue GetValue(string s)
        {
            // An unknown name leaves tv at the enum's default, the value whose number is 0.
            lookup2.TryGetValue(s, out var tv);
            return tv;
        }
    }
}
