/*
 * Holds a screenshot's metadata as an ordered list of name/value string pairs. Read and Write
 * handle it as a binary block: a uint32 version, a uint16 count, then each name and value as
 * Pascal32 strings. The typed properties (type_id, memory_id, like_count, share, favorite and
 * comment) are views over entries looked up by name. Setting one creates the entry when it is
 * absent, stores the value as text and raises change notices. Integers are kept as decimal text
 * and booleans as "1" or "0".
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared.ViewModels.Tools.Screenshots
{
    /// <summary>
    /// One name/value pair. ToString gives "name = value".
    /// </summary>
    public class Sims4ScreenshotProperty
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public override string ToString()
        {
            return Name + " = " + Value;
        }
    }
    public class Sims4ScreenshotProperties : Serializable, IVersionResource
    {
        public Sims4ScreenshotProperties()
        {
            // These defaults are what gets written for a screenshot that had no properties chunk.
            this.Version = 4;
            this.Properties = new List<Sims4ScreenshotProperty>();
        }
        uint _Version;
        public uint Version
        {
            get => _Version;
            set
            {
                if (_Version == value)
                {
                    return;
                }
                _Version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }
        List<Sims4ScreenshotProperty> _Properties;
        /// <summary>
        /// Replacing the list raises notices for every typed property, because they all read from
        /// it.
        /// </summary>
        public List<Sims4ScreenshotProperty> Properties
        {
            get => _Properties;
            set
            {
                if (object.Equals(_Properties, value))
                {
                    return;
                }
                _Properties = value;
                IsChanged = true;
                OnPropertyChanged(nameof(type_id));
                OnPropertyChanged(nameof(memory_id));
                OnPropertyChanged(nameof(IsMemory));
                OnPropertyChanged(nameof(like_count));
                OnPropertyChanged(nameof(share));
                OnPropertyChanged(nameof(favorite));
                OnPropertyChanged(nameof(comment));
                OnPropertyChanged(nameof(Properties));
            }
        }
        /// <summary>
        /// Reads the version and passes it to CheckVersion(4), then refills the existing list.
        /// Clear keeps the same list, so no Properties notice is raised.
        /// </summary>
        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);
            this.Version = br.ReadUInt32();
            this.CheckVersion(4);
            var count = br.ReadUInt16();
            this.Properties.Clear();
            for (var i = 0; i < count; i++)
            {
                this.Properties.Add(new Sims4ScreenshotProperty()
                {
                    Name = br.ReadString(StringType.Pascal32),
                    Value = br.ReadString(StringType.Pascal32)
                });
            }
        }
        /// <summary>
        /// Writes fields in the same order and widths that Read expects, with the entry count as a
        /// uint16.
        /// </summary>
        public override void Write(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);
            br.Write(Version);
            br.Write((ushort)this.Properties.Count);
            foreach (var p in this.Properties)
            {
                br.WriteString(p.Name, StringType.Pascal32);
                br.WriteString(p.Value, StringType.Pascal32);
            }
        }
        /// <summary>
        /// A missing entry gives 0. A stored value that is not integer text makes int.Parse throw.
        /// </summary>
        public int GetIntProp(string name)
        {
            var prop = GetProperty(name);
            if (prop != null)
            {
                return int.Parse(prop.Value);
            }
            return 0;
        }
        public void SetIntProp(string name, int value)
        {
            EnsureProperty(name).Value = value.ToString();
        }
        public string GetStringProp(string name)
        {
            return GetValue(name);
        }
        public void SetStringProp(string name, string value)
        {
            EnsureProperty(name).Value = value.ToString();
        }
        /// <summary>
        /// Only the exact text "1" is true, so a missing entry or any other value reads as false.
        /// </summary>
        public bool GetBoolProp(string name)
        {
            return GetValue(name) == "1";
        }
        public void SetBoolProp(string name, bool value)
        {
            EnsureProperty(name).Value = value ? "1" : "0";
        }
        public Sims4ScreenshotProperty EnsureProperty(string name)
        {
            return GetProperty(name, true);
        }
        /// <summary>
        /// Matches names by exact ordinal comparison, and only the first entry with a duplicate
        /// name is used. With create set, it appends a new entry whose Value is still null.
        /// </summary>
        public Sims4ScreenshotProperty GetProperty(string name, bool create = false)
        {
            var prop = Properties.FirstOrDefault(x => x.Name == name);
            if (prop == null && create)
            {
                prop = new Sims4ScreenshotProperty()
                {
                    Name = name
                };
                Properties.Add(prop);
            }
            return prop;
        }
        public string GetValue(string name)
        {
            // Both a missing entry and a null value come back as an empty string.
            return GetProperty(name)?.Value ?? string.Empty;
        }
        public MemoryUID type_id
        {
            get => (MemoryUID)GetIntProp(nameof(type_id));
            set
            {
                // The equality check keeps a repeated value from raising notices or marking the
                // object changed.
                if (this.type_id == value)
                {
                    return;
                }
                SetIntProp(nameof(type_id), (int)value);
                OnPropertyChanged(nameof(type_id));
                IsChanged = true;
            }
        }
        public int memory_id
        {
            get => GetIntProp(nameof(memory_id));
            set
            {
                if (this.memory_id == value)
                {
                    return;
                }
                SetIntProp(nameof(memory_id), value);
                OnPropertyChanged(nameof(memory_id));
                IsChanged = true;
                // IsMemory is derived from memory_id, so it is notified too.
                OnPropertyChanged(nameof(IsMemory));
            }
        }
        public int like_count
        {
            get => GetIntProp(nameof(like_count));
            set
            {
                if (this.like_count == value)
                {
                    return;
                }
                SetIntProp(nameof(like_count), value);
                OnPropertyChanged(nameof(like_count));
                IsChanged = true;
            }
        }
        public bool share
        {
            get => GetBoolProp(nameof(share));
            set
            {
                if (this.share == value)
                {
                    return;
                }
                SetBoolProp(nameof(share), value);
                OnPropertyChanged(nameof(share));
                IsChanged = true;
            }
        }
        public bool favorite
        {
            get => GetBoolProp(nameof(favorite));
            set
            {
                if (this.favorite == value)
                {
                    return;
                }
                SetBoolProp(nameof(favorite), value);
                OnPropertyChanged(nameof(favorite));
                IsChanged = true;
            }
        }
        public string comment
        {
            get => GetStringProp(nameof(comment));
            set
            {
                // Because a missing comment reads as "", setting "" on a screenshot without a
                // comment does nothing.
                if (string.Equals(this.comment, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                SetStringProp(nameof(comment), value);
                OnPropertyChanged(nameof(comment));
                IsChanged = true;
            }
        }
        /// <summary>
        /// Only positive ids count, so 0 and negatives are not memories.
        /// </summary>
        public bool IsMemory => memory_id > 0;
    }
}
