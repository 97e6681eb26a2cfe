/*
 * Holds a world's description record: string-table keys for its name and description, a price,
 * several instance ids, a fixed-format name, time-override bytes, icon hashes and, in newer
 * versions, three bytes and a uint list. Read and Write walk the fields in one fixed order and
 * gate two blocks on Version: the icon hashes when Version is above 7, and B1, B2, L1 and B3 when
 * it is 11 or more. Each setter ignores equal values and otherwise sets IsChanged and raises
 * notifications. WorldName and WorldDescription are looked up in the global string table on every
 * access.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SolneNia.Data.IO
{
    public class WorldDescriptionResource : PackedResource, IDisplayName, IVersionResource
    {
        public static uint Type = 0xA680EA4B;

        public WorldDescriptionResource(IResourceKey key) : base(key)
        {
            // A new instance starts at version 8, so Write emits the icon hashes but not the
            // version-11 block; set Version to 11 or more to emit B1, B2, L1 and B3.
            Version = 8;
            L1 = new List<uint>();
        }

        public WorldDescriptionResource() : this(new ResourceKey(Type)) { }


        private uint version;
        public uint Version
        {
            get => version;
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        private uint worldNameKey;
        public uint WorldNameKey
        {
            get => worldNameKey;
            set
            {
                if (worldNameKey == value) return;
                worldNameKey = value;
                IsChanged = true;
                OnPropertyChanged(nameof(WorldName));
                // DisplayName is implemented explicitly and depends on WorldName, which depends on
                // this key. That is why the notification uses the interface member's full name
                // together with WorldName.
                OnPropertyChanged("SolneNia.Data.IO.Core.IDisplayName.DisplayName");
                OnPropertyChanged(nameof(WorldNameKey));
            }
        }

        private uint worldDescriptionKey;
        public uint WorldDescriptionKey
        {
            get => worldDescriptionKey;
            set
            {
                if (worldDescriptionKey == value) return;
                worldDescriptionKey = value;
                IsChanged = true;
                // WorldDescription is derived from this key, so it is notified along with the key
                // itself.
                OnPropertyChanged(nameof(WorldDescription));
                OnPropertyChanged(nameof(WorldDescriptionKey));
            }
        }

        private uint simoleonPrice;
        public uint SimoleonPrice
        {
            get => simoleonPrice;
            set
            {
                if (simoleonPrice == value) return;
                simoleonPrice = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SimoleonPrice));
            }
        }

        private ulong regionDescriptionInstanceId;
        public ulong RegionDescriptionInstanceId
        {
            get => regionDescriptionInstanceId;
            set
            {
                if (regionDescriptionInstanceId == value) return;
                regionDescriptionInstanceId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RegionDescriptionInstanceId));
            }
        }

        private string name;
        public string Name
        {
            get => name;
            set
            {
                // The comparison is ordinal, so a name that differs only in letter case still
                // counts as a change.
                if (string.Equals(name, value, StringComparison.Ordinal)) return;
                name = value;
                IsChanged = true;
                // DisplayName falls back to Name when WorldName is null, so a Name change can
                // change the displayed label.
                OnPropertyChanged("SolneNia.Data.IO.Core.IDisplayName.DisplayName");
                OnPropertyChanged(nameof(Name));
            }
        }

        private ulong ambienceFileInstanceId;
        public ulong AmbienceFileInstanceId
        {
            get => ambienceFileInstanceId;
            set
            {
                if (ambienceFileInstanceId == value) return;
                ambienceFileInstanceId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AmbienceFileInstanceId));
            }
        }


        private uint publicSpaceAuralMaterial;
        public uint PublicSpaceAuralMaterial
        {
            get => publicSpaceAuralMaterial;
            set
            {
                if (publicSpaceAuralMaterial == value) return;
                publicSpaceAuralMaterial = value;
                IsChanged = true;
                OnPropertyChanged(nameof(PublicSpaceAuralMaterial));
            }
        }

        private byte enableTimeOverride;
        /// <summary>
        /// This is kept as a raw byte rather than a bool, so any value read is written back
        /// unchanged.
        /// </summary>
        public byte EnableTimeOverride
        {
            get => enableTimeOverride;
            set
            {
                if (enableTimeOverride == value) return;
                enableTimeOverride = value;
                IsChanged = true;
                OnPropertyChanged(nameof(EnableTimeOverride));
            }
        }

        private byte hour;
        /// <summary>
        /// Hour and Minute accept any byte value; nothing here limits them to clock ranges.
        /// </summary>
        public byte Hour
        {
            get => hour;
            set
            {
                if (hour == value) return;
                hour = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Hour));
            }
        }

        private byte minute;
        public byte Minute
        {
            get => minute;
            set
            {
                if (minute == value) return;
                minute = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Minute));
            }
        }

        private ulong hsvTweakerFileInstanceId;
        public ulong HSVTweakerFileInstanceId
        {
            get => hsvTweakerFileInstanceId;
            set
            {
                if (hsvTweakerFileInstanceId == value) return;
                hsvTweakerFileInstanceId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(HSVTweakerFileInstanceId));
            }
        }

        private ulong descriptorIconFileNameHash;
        public ulong DescriptorIconFileNameHash
        {
            get => descriptorIconFileNameHash;
            set
            {
                if (descriptorIconFileNameHash == value) return;
                descriptorIconFileNameHash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DescriptorIconFileNameHash));
            }
        }

        private ulong descriptorSelectedIconFileNameHash;
        public ulong DescriptorSelectedIconFileNameHash
        {
            get => descriptorSelectedIconFileNameHash;
            set
            {
                if (descriptorSelectedIconFileNameHash == value) return;
                descriptorSelectedIconFileNameHash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DescriptorSelectedIconFileNameHash));
            }
        }

        /// <summary>
        /// B3 is read and written last in the version-11 block, after the L1 entries.
        /// </summary>
        private byte b3;
        public byte B3
        {
            get => b3;
            set
            {
                if (b3 == value) return;
                b3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(B3));
            }
        }

        /// <summary>
        /// As with the other list property, equality is by reference, so in-place edits to L1 do
        /// not set IsChanged.
        /// </summary>
        private List<uint> l1;
        public List<uint> L1
        {
            get => l1;
            set
            {
                if (object.Equals(l1, value)) return;
                l1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(L1));
            }
        }

        private byte b1;
        public byte B1
        {
            get => b1;
            set
            {
                if (b1 == value) return;
                b1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(B1));
            }
        }

        private byte b2;
        public byte B2
        {
            get => b2;
            set
            {
                if (b2 == value) return;
                b2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(B2));
            }
        }




        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);
            Version = br.ReadUInt32();
            // Versions between the oldest file and 11 are handled by the Version branches below
            // rather than rejected here.
            this.CheckVersion(11);

            WorldNameKey = br.ReadUInt32();
            WorldDescriptionKey = br.ReadUInt32();
            SimoleonPrice = br.ReadUInt32();
            RegionDescriptionInstanceId = br.ReadUInt64();

            // The name is read as a Pascal string with 32, ASCII and little-endian arguments;
            // Write passes the same arguments so the name round-trips.
            Name = br.ReadPascalString(32, Encoding.ASCII, ByteOrder.LittleEndian);

            AmbienceFileInstanceId = br.ReadUInt64();
            PublicSpaceAuralMaterial = br.ReadUInt32();
            EnableTimeOverride = br.ReadByte();
            Hour = br.ReadByte();
            Minute = br.ReadByte();
            HSVTweakerFileInstanceId = br.ReadUInt64();

            // Above 7 means 8 and up. A version-7 record ends after HSVTweakerFileInstanceId,
            // while versions 8 to 10 add only the two icon hashes.
            if (Version > 7)
            {
                DescriptorIconFileNameHash = br.ReadUInt64();
                DescriptorSelectedIconFileNameHash = br.ReadUInt64();
            }
            if (Version >= 11)
            {
                B1 = br.ReadByte();
                B2 = br.ReadByte();

                // The count is signed; a zero or negative count skips the loop and leaves L1
                // empty.
                int l1_count = br.ReadInt32();
                L1.Clear();
                for (int i = 0; i < l1_count; i++)
                {
                    // L1 is cleared first, so reading into an instance that already has
                    // entries replaces them.
                    L1.Add(br.ReadUInt32());
                }

                B3 = br.ReadByte();
            }
        }
        public override void Write(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);
            // There are no field tags or offsets, so every write below must stay in exactly the
            // same order and under the same version tests as Read.
            br.Write(Version);

            br.Write(WorldNameKey);
            br.Write(WorldDescriptionKey);
            br.Write(SimoleonPrice);
            br.Write(RegionDescriptionInstanceId);

            br.WritePascalString(Name, 32, Encoding.ASCII, ByteOrder.LittleEndian);

            br.Write(AmbienceFileInstanceId);
            br.Write(PublicSpaceAuralMaterial);
            br.Write(EnableTimeOverride);
            br.Write(Hour);
            br.Write(Minute);
            br.Write(HSVTweakerFileInstanceId);

            if (Version > 7)
            {
                br.Write(DescriptorIconFileNameHash);
                br.Write(DescriptorSelectedIconFileNameHash);
            }
            if (Version >= 11)
            {
                br.Write(B1);
                br.Write(B2);

                // The count is written as an int before the entries, which matches the signed
                // count Read expects.
                br.Write(L1.Count);
                foreach (var l1 in L1)
                {
                    br.Write(l1);
                }

                br.Write(B3);
            }
        }

        /// <summary>
        /// The value is fetched from the shared string table on each access, so it follows table
        /// changes without any notification from this class.
        /// </summary>
        public string WorldName => AppModel.Instance.GlobalStringTable.GetValue(WorldNameKey);
        public string WorldDescription => AppModel.Instance.GlobalStringTable.GetValue(WorldDescriptionKey);
        /// <summary>
        /// Reachable only through IDisplayName; when the string-table lookup gives null, the stored
        /// Name is shown instead.
        /// </summary>
        string IDisplayName.DisplayName => WorldName ?? Name;
    }
}
