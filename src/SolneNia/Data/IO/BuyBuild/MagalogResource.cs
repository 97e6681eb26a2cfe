/*
 * Reads and writes a versioned magalog resource, where the version decides which blocks exist and
 * where they sit. Up to version 11 the protobuf lot object list comes before the protobuf key
 * list; above 11 it comes after an item type, an optional float and before a list of rug object
 * ids. Room items then carry a RoomArchitectureData block, and later versions add object fallback
 * pairs and a trailing zero word. Read throws on item types other than Room or ObjectSet and on
 * marker words it does not expect. Write emits the blocks in the same order so its output reads
 * back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Data.IO.Core;
using ResourceKey = SolneNia.Data.IO.Core.ResourceKey;
using ResourceKeyList = EA.Draneto.Network.ResourceKeyList;
using SolneNia.Data.IO.Util;
using SolneNia.Data.IO.World.Architecture;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// Architecture block of a room item: walls, TGI keys, then three floor blocks, plus a fourth
    /// floor and a ceiling from version 15. Read appends to the existing lists.
    /// </summary>
    public class RoomArchitectureData
    {
        public List<WallInfo> Walls { get; set; } = new List<WallInfo>();
        public List<ResourceKey> Keys { get; set; } = new List<ResourceKey>();
        public FloorInfo Floor1 { get; set; } = new FloorInfo();
        public FloorInfo Floor2 { get; set; } = new FloorInfo();
        public FloorInfo Floor3 { get; set; } = new FloorInfo();
        public FloorInfo Floor4 { get; set; } = new FloorInfo();
        public FloorInfo Ceiling { get; set; } = new FloorInfo();
        
        public void Read(Stream stream, uint version)
        {
            var r = new BinaryStreamWrapper(stream);

            var count = r.ReadInt32();
            for (var i = 0; i < count; i++)
            {
                var w = new WallInfo();

                w.Read(stream);
                
                Walls.Add(w);
            }
            
            count = r.ReadInt32();
            for (var i = 0; i < count; i++)
            {
                var key = new ResourceKey();
                // These keys are read in TGI order, unlike the ITG order used by FloorInfo.
                r.ReadTGI(key);
                Keys.Add(key);
            }
            
            Floor1.Read(stream);
            Floor2.Read(stream);
            Floor3.Read(stream);

            // Read and Write must be given the same version; if they differ, the two extra floor
            // blocks are skipped on one side and every later field shifts.
            if (version >= 15)
            {
                Floor4.Read(stream);
                Ceiling.Read(stream);
            }
        }
        
        public void Write(Stream stream, uint version)
        {
            var w = new BinaryStreamWrapper(stream);

            w.Write(Walls.Count);
            foreach (var wall in Walls)
                wall.Write(stream);
            
            w.Write(Keys.Count);
            foreach (var key in Keys)
                w.WriteTGI(key);
            
            Floor1.Write(stream);
            Floor2.Write(stream);
            Floor3.Write(stream);
            
            if (version >= 15)
            {
                Floor4.Write(stream);
                Ceiling.Write(stream);
            }
        }
    }

    /// <summary>
    /// Maps one object definition id to another.
    /// </summary>
    public class MagalogResourceFallback
    {
        /// <summary>
        /// References a ObjectDefinitionResource
        /// </summary>
        public ulong From { get; set; }
        
        /// <summary>
        /// References a ObjectDefinitionResource
        /// </summary>
        public ulong To { get; set; }

        public override string ToString()
        {
            // Find may return null; the null-conditional then yields null, which string
            // concatenation treats as empty, so a missing definition prints as an empty name.
            var fromDef = BRADATO.Query.Find<ObjectDefinitionResource>(From);
            var toDef = BRADATO.Query.Find<ObjectDefinitionResource>(To);
            
            return fromDef?.Name + "\t=>" + toDef?.Name;
        }
    }
    
    public class MagalogResource : PackedResource, IVersionResource
    {
        /// <summary>
        /// Type id used by the parameterless constructor to build the default key.
        /// </summary>
        public static uint Type = 0xB91E18DB;

        private uint _version;
        private ResourceKeyList _keyList = new();
        private MagalogType _itemType;
        private float _f1;
        private LotObjectList _lotObjects = new();
        private List<ulong> _rugObjectIdList = new();
        private RoomArchitectureData _roomData = new();
        private List<MagalogResourceFallback> _objectFallbacks = new();

        public uint Version
        {
            get => _version;
            set
            {
                if (_version == value)
                    return;

                _version = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ResourceKeyList KeyList
        {
            get => _keyList;
            set
            {
                if (Equals(_keyList, value))
                    return;

                _keyList = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public MagalogType ItemType
        {
            get => _itemType;
            set
            {
                if (_itemType == value)
                    return;

                _itemType = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public float F1
        {
            get => _f1;
            set
            {
                if (_f1 == value)
                    return;

                _f1 = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public LotObjectList LotObjects
        {
            get => _lotObjects;
            set
            {
                if (Equals(_lotObjects, value))
                    return;

                _lotObjects = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public List<ulong> RugObjectIDList
        {
            get => _rugObjectIdList;
            set
            {
                if (Equals(_rugObjectIdList, value))
                    return;

                _rugObjectIdList = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public RoomArchitectureData RoomData
        {
            get => _roomData;
            set
            {
                if (Equals(_roomData, value))
                    return;

                _roomData = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public List<MagalogResourceFallback> ObjectFallbacks
        {
            get => _objectFallbacks;
            set
            {
                if (Equals(_objectFallbacks, value))
                    return;

                _objectFallbacks = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Creates a resource whose key carries only this class's Type.
        /// </summary>
        public MagalogResource() : this(new ResourceKey(Type))
        {
        }
        
        public MagalogResource(IResourceKey key) : base(key)
        {
        }

        /// <summary>
        /// Each length-prefixed block is first serialized into a MemoryStream so its byte length
        /// can be written before the data.
        /// </summary>
        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);

            w.Write(Version);
            
            // Version 11 has an extra word here, and Read rejects any value other than zero.
            if (Version == 11)
                w.Write(0U);
            
            if (Version <= 11)
            {
                using (var ms = new MemoryStream())
                {
                    Serializer.Serialize(ms, LotObjects);
                    
                    w.Write((uint) ms.Length);
                    
                    // Serialize leaves the position at the end; without this reset CopyTo would
                    // copy nothing while the length prefix still claimed bytes.
                    ms.Position = 0;
                    
                    ms.CopyTo(stream);
                }
            }

            // The key list is always written; an empty protobuf message gives length 0, which Read
            // treats as "no list".
            using (var ms = new MemoryStream())
            {
                Serializer.Serialize(ms, KeyList);
                
                w.Write((uint) ms.Length);
                
                ms.Position = 0;
                
                ms.CopyTo(stream);
            }

            if (Version > 11)
            {
                w.Write((uint) ItemType);

                if (Version > 13)
                {
                    w.Write(F1);
                }

                using (var ms = new MemoryStream())
                {
                    Serializer.Serialize(ms, LotObjects);
                    
                    w.Write((uint) ms.Length);
                    
                    ms.Position = 0;
                    
                    ms.CopyTo(stream);
                }

                // Always writes the marker 1 followed by the rug count, so data read with another
                // marker value is written back with marker 1 and zero rugs.
                w.Write(1);
                
                w.Write(RugObjectIDList.Count);
                foreach (var obj in RugObjectIDList)
                    w.Write(obj);
            }

            // For version 11 or lower ItemType is not read, so it keeps whatever value it already
            // held.
            if (ItemType == MagalogType.Room)
            {
                RoomData.Write(stream, Version);
            }

            if (Version > 8)
            {
                // Marker 1 with the count; an empty list writes 1 and then 0, which Read accepts
                // as an empty list.
                w.Write(1);
                if (ObjectFallbacks.Any())
                {
                    w.Write(ObjectFallbacks.Count);

                    foreach (var fallback in ObjectFallbacks)
                    {
                        w.Write(fallback.From);
                        w.Write(fallback.To);
                    }
                }
                else
                {
                    w.Write(0);
                }
            }
            
            // Trailing word that Read requires to be zero.
            if (Version > 9)
            {
                w.Write(0);
            }
        }

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);

            Version = r.ReadUInt32();
            
            // Because of the short-circuit, the extra word is consumed only for version 11.
            if (Version == 11 && r.ReadUInt32() != 0)
                throw new Exception("Unexpected non-zero value in v11");

            if (Version <= 11)
            {
                // Unlike the later blocks, this length is not checked for zero before
                // deserializing.
                LotObjects = Serializer.Deserialize<LotObjectList>(new MemoryStream(r.ReadBytes(r.ReadInt32())));
            }
            
            // A zero length leaves KeyList at its current value.
            var listLength = r.ReadUInt32();

            if (listLength > 0)
            {
                using (var ms = new MemoryStream(r.ReadBytes((int) listLength)))
                {
                    KeyList = Serializer.Deserialize<ResourceKeyList>(ms);
                }
            }

            if (Version > 11)
            {
                ItemType = (MagalogType) r.ReadUInt32();
                
                // Only Room and ObjectSet are accepted; any other value stops the read here.
                if (ItemType != MagalogType.Room && ItemType != MagalogType.ObjectSet)
                    throw new NotSupportedException($"Unsupported Magalog type {ItemType}");
                
                if (Version > 13)
                {
                    F1 = r.ReadFloat();
                }

                // A zero length keeps the current LotObjects.
                var objectsLength = r.ReadUInt32();

                if (objectsLength > 0)
                {
                    using (var ms = new MemoryStream(r.ReadBytes((int) objectsLength)))
                    {
                        LotObjects = Serializer.Deserialize<LotObjectList>(ms);
                    }
                }

                // Only 1 is followed by a rug count; any other value is logged and no rug data is
                // read.
                var u2 = r.ReadUInt32();
                if (u2 != 1)
                {
                    Console.WriteLine($"{Key} U2={u2}");
                }
                else
                {
                    var count = r.ReadInt32();

                    for (var i = 0; i < count; i++)
                        RugObjectIDList.Add(r.ReadUInt64());
                }
            }

            if (ItemType == MagalogType.Room)
            {
                RoomData.Read(stream, Version);
            }
            
            if (Version > 8)
            {
                // 0 means no fallbacks, 1 means a count and that many From/To pairs follow, and
                // anything else throws.
                var u4 = r.ReadUInt32();

                if (u4 == 1)
                {
                    var count = r.ReadInt32();

                    for (var i = 0; i < count; i++)
                        ObjectFallbacks.Add(new MagalogResourceFallback
                        {
                            From = r.ReadUInt64(),
                            To = r.ReadUInt64(),
                        });
                }
                else if (u4 != 0)
                {
                    throw new Exception("Unexpected value in U4");
                }
            }

            if (Version > 9 && r.ReadUInt32() != 0)
                    throw new Exception("Unexpected value in U5");
        }
    }
}
