/*
 * Reads and writes a localized string table resource: an ASCII "STBL" header with version,
 * compressed flag, entry count, two reserved bytes and a length field, followed by entries that
 * each hold a 32-bit key, a flag byte and a string. The stream does not store the table's
 * language. The language sits in the top byte of the resource key instance, which Locale and
 * DisplayName read. Entries live in a list that the indexer adds to, rewrites or prunes by key.
 * Setters return early on an equal value; otherwise they mark the object changed and raise
 * property notifications.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace SolneNia.Data.IO.Locale
{
    public class StringTable : PackedResource, IDisplayName, ILocaleResource, IVersionResource
    {
        /// <summary>
        /// Resource type id used for the default key and by the manager and cache when they search
        /// packages for string tables.
        /// </summary>
        public static uint Type = 0x220557DA;

        ushort version;
        uint IVersionResource.Version => version;
        /// <summary>
        /// The setter also raises a notification under the explicitly implemented interface
        /// property's name, so bindings on either name refresh.
        /// </summary>
        public ushort Version { 
            get
            {
                return version;
            }
            set
            {
                if (value == version) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged("SolneNia.Data.IO.Core.IVersionResource.Version");
                OnPropertyChanged(nameof(Version));
            }
        }
        /// <summary>
        /// One key/value pair. The flags byte is read and written with the entry but has no
        /// property, so it round-trips unchanged.
        /// </summary>
        public class Entry : Serializable
        {
            uint key;
            string value;
            byte flags;

            public uint Key
            {
                get
                {
                    return key;
                }
                set
                {
                    if (value == key) return;
                    key = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Key));
                    // Also raises "Item", the notification name used for indexers.
                    OnPropertyChanged("Item");
                }
            }
            public string Value
            {
                get
                {
                    return value;
                }
                set
                {
                    if (value == this.value) return;
                    this.value = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Value));
                }
            }

            /// <summary>
            /// Key, flags and value must stay in the same order as in Write, because entries are
            /// packed back to back with no separators. Read assigns fields directly, so it neither
            /// sets IsChanged nor raises notifications.
            /// </summary>
            public override void Read(Stream stream)
            {
                var r = new BinaryStreamWrapper(stream);

                key = r.ReadUInt32();
                flags = r.ReadByte();
                // Write passes the same 16 to WritePascalString, which keeps the string encoding
                // symmetric between reading and writing.
                value = r.ReadPascalString(16);
            }

            public override void Write(Stream stream)
            {
                var w = new BinaryStreamWrapper(stream);

                w.Write(key);
                w.Write(flags);
                w.WritePascalString(value, 16);
            }

            public Entry()
            {
                // A fresh entry reads as an empty string rather than null.
                value = string.Empty;
            }

            public override string ToString()
            {
                return string.Format("{0:X8}: {1}", Key, Value);
            }
        }

        byte compressed;
        List<Entry> entries;

        public StringTableLocale Locale
        {
            get
            {
                // The language code is bits 56–63 of the key instance. For example, instance
                // 0x0B00_0000_1234_5678 gives code 0x0B (11).
                return (StringTableLocale)(int)(Key.Instance >> 56);
            }
            set
            {
                if (Locale == value) return;
                // Clears the top byte and ORs in the new code, leaving the low 56 bits that
                // identify the table untouched. DisplayName is notified too because it is derived
                // from Locale.
                Key.Instance = (Key.Instance & ~(0xFFUL << 56)) | ((ulong)value << 56);
                IsChanged = true;
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(Locale));
            }
        }

        public byte Compressed {
            get
            {
                return compressed;
            }
            set
            {
                if (compressed == value) return;
                if (object.Equals(value, compressed)) return;
                compressed = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Compressed));
            }
        }

        /// <summary>
        /// Holds two bytes after construction or Read. Write emits whatever array is held while
        /// Read consumes exactly two, so an array of another length would shift every following
        /// field when read back.
        /// </summary>
        byte[] reserved = new byte[2];

        [Browsable(false)]
        public byte[] Reserved {
            get
            {
                return reserved;
            }
            set
            {
                if (object.Equals(value, reserved)) return;
                reserved = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Reserved));
            }
        }
        public List<Entry> Entries {
            get
            {
                return entries;
            }
            set
            {
                // Replacing the list notifies DataLength and the indexer because both derive from
                // it. Editing the list in place raises nothing.
                if (object.Equals(value, entries)) return;
                entries = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DataLength));
                OnPropertyChanged(nameof(Entries));
                OnPropertyChanged("Item");
            }
        }

        public string this[uint key]
        {
            get
            {
                // The lookup is linear and takes the first entry with the key. A missing key
                // yields an empty string, not null.
                var existing = entries.FirstOrDefault(x => x.Key == key);
                if(existing != null)
                {
                    return existing.Value;
                }
                return string.Empty;
            }
            set
            {
                // Assigning null or empty deletes the matching entry, and such values are never
                // added. For example, this[5] = "" removes an existing key 5 and does nothing when
                // key 5 is absent.
                var existing = entries.FirstOrDefault(x => x.Key == key);
                if (existing != null)
                {
                    existing.Value = value;
                    if (string.IsNullOrEmpty(existing.Value))
                    {
                        entries.Remove(existing);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        entries.Add(new Entry()
                        {
                            Key = key,
                            Value = value,
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Defaults to group 0 and instance 0, which makes the locale code 0.
        /// </summary>
        public StringTable() : this(new ResourceKey(Type, 0, 0))
        {
        }

        /// <summary>
        /// New tables start at version 5 with no entries and two zero reserved bytes.
        /// </summary>
        public StringTable(IResourceKey key) : base(key)
        {
            entries = new List<Entry>();
            version = 5;
            this.reserved = new byte[2];
        }

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);

            var format = Encoding.ASCII.GetString(r.ReadBytes(4));
            // Throws InvalidDataException when the first four bytes are not ASCII "STBL".
            if (format != "STBL") throw new InvalidDataException();

            version = r.ReadUInt16();
            this.CheckVersion(5);

            compressed = r.ReadByte();

            ulong entryCount = r.ReadUInt64();
            this.reserved = r.ReadBytes(2);
            // This length value is consumed from the stream; only entryCount drives the loop
            // below.
            uint entriesLength = r.ReadUInt32();

            entries = new List<Entry>();
            for (uint i = 0; i < entryCount; i++)
            {
                var entry = new Entry();
                // Each Entry reads its bytes from where the header ended, so the header layout
                // must match Write byte for byte.
                entry.Read(stream);
                entries.Add(entry);
            }
        }

        public uint DataLength
        {
            get
            {
                // The sum of every value's UTF-8 byte count plus one per entry. For example,
                // values "ab" (2 bytes) and "é" (2 bytes) give 2 + 2 + 2 = 6.
                return (uint)(Entries.Sum(x => Encoding.UTF8.GetByteCount(x.Value ?? "")) + Entries.Count);
            }
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);

            // Header fields follow the order Read expects, and the entry count is widened to 64
            // bits.
            w.Write(Encoding.ASCII.GetBytes("STBL"));

            w.Write(version);
            w.Write(compressed);
            w.Write((ulong)entries.Count);
            w.Write(this.reserved);
            w.Write(DataLength);

            foreach (var entry in entries)
            {
                entry.Write(stream);
            }
        }

        [Browsable(false)]
        public string DisplayName
        {
            get
            {
                var languageCode = Locale;
                string cultureName = "";
                // Maps the locale code to a .NET culture name. An unmapped code leaves the name
                // empty, which GetCultureInfo resolves to the invariant culture, and that case is
                // reported as "Unknown".
                switch(languageCode)
                {
                    case StringTableLocale.ENG_US: cultureName = "en-US"; break;
                    case StringTableLocale.CHS_CN: cultureName = "zh-CHS"; break;
                    case StringTableLocale.CHT_CN: cultureName = "zh-CHT"; break;
                    case StringTableLocale.CZE_CZ: cultureName = "cs-CZ"; break;
                    case StringTableLocale.DAN_DK: cultureName = "da-DK"; break;
                    case StringTableLocale.DUT_NL: cultureName = "nl-NL"; break;
                    case StringTableLocale.FIN_FI: cultureName = "fi-FI"; break;
                    case StringTableLocale.FRE_FR: cultureName = "fr-FR"; break;
                    case StringTableLocale.GER_DE: cultureName = "de-DE"; break;
                    case StringTableLocale.ITA_IT: cultureName = "it-IT"; break;
                    case StringTableLocale.JPN_JP: cultureName = "ja-JP"; break;
                    case StringTableLocale.NOR_NO: cultureName = "nn-NO"; break;
                    case StringTableLocale.KOR_KR: cultureName = "ko-KR"; break;
                    case StringTableLocale.POL_PL: cultureName = "pl-PL"; break;
                    case StringTableLocale.POR_BR: cultureName = "pt-BR"; break;
                    case StringTableLocale.RUS_RU: cultureName = "ru-RU"; break;
                    case StringTableLocale.SWE_SE: cultureName = "sv-SE"; break;
                    case StringTableLocale.SPA_ES: cultureName = "es-ES"; break;
                }
                var info = CultureInfo.GetCultureInfo(cultureName);
                string result = "";
                if (info == null || info.Equals(CultureInfo.InvariantCulture))
                {
                    result = "Unknown";
                }
                else
                {
                    result = info?.DisplayName;
                    // Cuts the name at the first "(" and then at the first ",". With an English
                    // UI, "English (United States)" becomes "English " with its trailing space
                    // kept. The index > 0 test keeps a name that starts with the bracket.
                    int index = result.IndexOf("(", StringComparison.OrdinalIgnoreCase);
                    if (index > 0)
                    {
                        result = result.Substring(0, index);
                    }

                    index = result.IndexOf(",", StringComparison.OrdinalIgnoreCase);
                    if (index > 0)
                    {
                        result = result.Substring(0, index);
                    }
                }
                return result;
            }
        }
    }
}
