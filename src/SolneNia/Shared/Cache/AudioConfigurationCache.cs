/*
 * Builds, saves and reads back a JSON cache that pairs audio names with their 64-bit hashes. Get
 * calls Init when the cache file is missing, then deserializes it, and retries without converters
 * if the first attempt throws. Init collects names from the .propx paths in every combined tuning
 * XML file and from the sound events and double modifier sound effects of every clip header
 * resource. It hashes each name, skips any hash it already has, sorts the records by hash and
 * overwrites the file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Xml;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.Util;
using SolneNia.Data.IO.Json;

namespace SolneNia.Shared.Cache;

internal class AudioConfigurationCache {
    public static AudioConfigurationCache Instance = new();

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "JSON Property Naming")]
    public class AudioConfigurationRecord : IEquatable<AudioConfigurationRecord>,
        IComparable<AudioConfigurationRecord> {
        public string name { get; set; }

        /// <summary>
        /// This holds the FNV.Hash64 of name. Comparison, equality and hashing all use only this
        /// value.
        /// </summary>
        public ulong instance { get; set; }

        /// <summary>
        /// A null other sorts before any record.
        /// </summary>
        public int CompareTo(AudioConfigurationRecord other) {
            if (other == null) {
                return 1;
            }

            return instance.CompareTo(other.instance);
        }

        public override bool Equals(object obj) => Equals(obj as AudioConfigurationRecord);

        public bool Equals(AudioConfigurationRecord other) {
            if (other == null) {
                return false;
            }

            // Two records with different names but the same hash count as equal.
            return other.instance.Equals(instance);
        }

        public override int GetHashCode() => instance.GetHashCode();


        /// <summary>
        /// For example, name "foo" with instance 0x1A gives "foo:000000000000001A".
        /// </summary>
        public override string ToString() => $"{name}:{instance:X16}";
    }


    /// <summary>
    /// The path is set once, when the type is initialized.
    /// </summary>
    private static string _path = Path.Combine(AppGlobals.StudioCacheFolder, "AudioConfiguration.json");

    public IList<AudioConfigurationRecord> Get() {
        List<AudioConfigurationRecord> result = null;

        // The cache is built only when the file is absent. An existing file is never refreshed
        // here.
        if (!File.Exists(_path)) Init();

        try {
            using (var sr = File.OpenText(_path)) result = BRADATOJson.DeserializeObject<List<AudioConfigurationRecord>>(sr.ReadToEnd());
        } catch {
            using (var sr = File.OpenText(_path)) result = BRADATOJson.DeserializeObjectWithoutConverters<List<AudioConfigurationRecord>>(sr.ReadToEnd());
        }

        return result;
    }
    
    /// <summary>
    /// Rebuilds the cache file from scratch, replacing any earlier contents.
    /// </summary>
    public void Init() {
        var records = new List<AudioConfigurationRecord>(1000);

        foreach (var file in AppModel.Instance.GameFileTable.TuningItems) {
            var path = Path.Combine(AppGlobals.StudioCombinedTuningFolder, file.Filename);
            using (var fileStream = File.OpenRead(path))
            using (var xmlTextReader = new XmlTextReader(fileStream)) {
                // A Read that returns false only sends the loop back to the EOF check.
                while (!xmlTextReader.EOF)
                    if (xmlTextReader.Read())
                        if (xmlTextReader.NodeType == XmlNodeType.Element) {
                            var pName = xmlTextReader.GetAttribute("p");
                            // Contains matches ".propx" anywhere in the attribute, not only at the
                            // end.
                            if (!string.IsNullOrWhiteSpace(pName) && pName.Contains(".propx")) {
                                // pName was already captured, so this extra Read only moves the
                                // reader one node past the element.
                                xmlTextReader.Read();

                                // For example, "a\b\Door.propx" splits to "Door.propx" and becomes
                                // "Door" once the extension is removed.
                                var pPath = Path.GetFileNameWithoutExtension(pName.Split('\\').LastOrDefault());
                                var pHash = FNV.Hash64(pPath);

                                // This is a linear scan, so the first name seen for a hash is the
                                // one kept.
                                if (!records.Any(x => { return x.instance == pHash; })) {
                                    records.Add(new AudioConfigurationRecord {
                                        name = pPath,
                                        instance = pHash
                                    });
                                }
                            }
                        }
            }
        }

        foreach (var animation in AppModel.Instance.GameFiles.FindAllByType(ClipHeaderResource.Type)
                     .Select(x => { return x.Data<ClipHeaderResource>(); })) {
            foreach (var sound in animation.Events.OfType<SoundEvent>()) {
                var soundHash = FNV.Hash64(sound.SoundName);

                if (!records.Any(x => { return x.instance == soundHash; })) {
                    records.Add(new AudioConfigurationRecord {
                        instance = soundHash,
                        name = sound.SoundName
                    });
                }
            }

            foreach (var sound in animation.Events.OfType<DoubleModifierSoundEffect>()) {
                var soundHash = FNV.Hash64(sound.SoundEffect);

                if (!records.Any(x => { return x.instance == soundHash; })) {
                    records.Add(new AudioConfigurationRecord {
                        instance = soundHash,
                        name = sound.SoundEffect
                    });
                }
            }
        }

        // Sort uses CompareTo, so the records are written in ascending order of instance.
        records.Sort();
        using (var file = File.CreateText(_path))
            file.Write(BRADATOJson.SerializeObjectOptimized(records));
    }
}
