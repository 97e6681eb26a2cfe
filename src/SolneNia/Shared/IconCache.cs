/*
 * Builds and loads a JSON list of icon references gathered from the game's tuning XML. GetIcons
 * reads the cache file at _path, and calls Init first when that file does not exist. Init scans
 * each tuning file listed by the game file table and collects icon records through ReadIconsNew
 * into a set keyed on instance. It then sorts the records by name and writes them to _path. The
 * private constructor means outside code reaches these methods only through Instance.
 */
using System.Collections.Generic;
using SolneNia.Logging;
using SolneNia.Data.FileDb;
using SolneNia.Data.IO.Json;
using System.IO;
using SolneNia.Data.FileDb.Models;
using System.Xml;
using SolneNia.Data.Util;
using System;
using System.Linq;

namespace SolneNia.Shared
{
    public class IconCache
    {
        /// <summary>
        /// Equality and hashing use only instance, so a HashSet&lt;IconRecord&gt; keeps the first
        /// record added for each instance and ignores later ones with the same instance, whatever
        /// their other fields hold.
        /// </summary>
        public class IconRecord : IEquatable<IconRecord>
        {
            public string value { get; set; }
            public string name { get; set; }
            public string element_name { get; set; }
            public UInt64 instance { get; set; }
            public string filename { get; set; }
            public string extension { get; set; }
            public UInt32 packid { get; set; }

            public override bool Equals(object obj)
            {
                return base.Equals(obj as IconRecord);
            }
            public bool Equals(IconRecord other)
            {
                if (other == null)
                    return false;

                return other.instance.Equals(this.instance);
            }
            public override int GetHashCode()
            {
                return this.instance.GetHashCode();
            }
            public override string ToString()
            {
                return $"{element_name}:{name}:{value}";
            }
        }
        static string _path = Path.Combine(AppGlobals.StudioCacheFolder, "Icons_v2.json");
        public static IconCache Instance = new IconCache();

        private IconCache() { }

        public IList<IconRecord> GetIcons()
        {
            List<IconRecord> records = null;
            
            // A missing cache file is rebuilt from the tuning files before reading; an existing
            // file is read as is and not rebuilt here.
            if (!File.Exists(_path))
                Init();
            
            try
            {
                using (StreamReader file = File.OpenText(_path))
                {
                    records = BRADATOJson.DeserializeObject<List<IconRecord>>(file.ReadToEnd());
                }
            }
            catch (Exception ex)
            {
                // When deserialising with converters throws, the file is reopened and read again
                // without converters. The first exception is logged only after that second read,
                // and an exception from the second read leaves this method.
                using (StreamReader file = File.OpenText(_path))
                {
                    records = BRADATOJson.DeserializeObjectWithoutConverters<List<IconRecord>>(file.ReadToEnd());
                }
                BRADATOLog.Instance.Log(ex);
            }


            return records;
        }

        public void Init()
        {
            var provider = new FiletableResourceProvider(new Sims4FileTable());
            // The set's instance-based equality removes duplicates as records are added across all
            // tuning files; 1000 is only the starting capacity.
            HashSet<IconRecord> records = new HashSet<IconRecord>(1000);

            foreach (TuningMetadata tuning in AppModel.Instance.GameFileTable.TuningItems)
            {
                // Each tuning file is opened from the combined tuning folder by its file name, and
                // its GroupId becomes packid on every record found in it.
                using (var fs = File.OpenRead(Path.Combine(AppGlobals.StudioCombinedTuningFolder, tuning.Filename)))
                using (var reader = new XmlTextReader(fs))
                    ReadIconsNew(records, reader, tuning.GroupId);
            }

            // Keeps the first record of each instance group and orders by name, so the written
            // JSON is sorted by name.
            var result = records.ToArray()
                .GroupBy(v => v.instance)
                .Select(v => v.First())
                .OrderBy(x => x.name).ToArray();

            // CreateText replaces any existing cache file with the new list.
            using (StreamWriter file = File.CreateText(_path))
            {
                file.Write(BRADATOJson.SerializeObject(result));
            }
        }
        /// <summary>
        /// Walks the XML one node at a time. An element whose lower-cased n attribute contains
        /// "icon" but not "hi_res" arms elementName. The next element with a p attribute is then
        /// taken as an icon, and so is any p ending in .png even when no name is armed.
        /// </summary>
        static void ReadIconsNew(HashSet<IconRecord> records, XmlTextReader reader,uint groupId)
        {
            string elementName = null;
            string path = null;
            string value = null;

            while (!reader.EOF)
            {
                if (reader.Read() && reader.NodeType == XmlNodeType.Element)
                {
                    var n = reader.GetAttribute("n")?.ToLower();
                    if (n?.Contains("icon") == true && n?.Contains("hi_res") != true)
                        elementName = n;

                    var p = reader.GetAttribute("p")?.ToLower();
                    if (p != null)
                    {
                        if (elementName != null || p.EndsWith(".png") )
                        {
                            path = p;

                            // Steps to the node after the element, expected to be its text, whose
                            // Value holds the reference; for an element without text this takes
                            // whatever node follows.
                            reader.Read();
                            value = reader.Value;

                            if (!string.IsNullOrWhiteSpace(path))
                            {
                                string filePath =path;
                                
                                string ext = Path.GetExtension(filePath);
                                // Backslashes become the platform separator so that the folder
                                // part is stripped from the name on any OS.
                                string name = Path.GetFileNameWithoutExtension(filePath.Replace('\\', Path.DirectorySeparatorChar));

                                // The last colon-separated part, upper-cased, is parsed as hex;
                                // for example, a value "a:b:1F" gives "1F", which parses to 31.
                                var instance = value.Split(':').Select(y => y.ToUpper()).LastOrDefault();

                                UInt64 instanceValue;
                                try
                                {
                                    instanceValue = Convert.ToUInt64(instance, 16);
                                }
                                catch (Exception ex)
                                {
                                    BRADATOLog.Instance.Log(LogLevel.Error, $"Failed to read icon {filePath} {p}");
                                    BRADATOLog.Instance.Log(ex);
                                    // Skips this icon but leaves elementName armed, so a later p
                                    // element can still be recorded under it.
                                    continue;
                                }

                                records.Add(new IconRecord()
                                {
                                    value = value,
                                    instance = instanceValue,
                                    filename = filePath,
                                    extension = ext,
                                    name = name,
                                    element_name = elementName,
                                    packid = groupId
                                });
                                // Clearing the state after each record means the next non-.png
                                // icon needs a fresh n match first.
                                elementName = null;
                                value = null;
                                path = null;

                            }
                        }
                    }
                    
                }
            }
        }
    }
}
