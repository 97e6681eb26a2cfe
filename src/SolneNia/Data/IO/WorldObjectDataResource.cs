/*
 * Serializes a versioned list of world lots, each with an ID, a footprint key, two object lists, a
 * locator list and, from version 9, a further list. Read stores the version and checks it before
 * anything else, because ReadLot and WriteLot consult this resource's Version to decide which
 * optional data is present. Version must therefore be set before WriteLot is called, and a lot is
 * written in the layout that matches the current Version.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Data.IO
{
    public class WorldObjectDataResource : PackedResource, IVersionResource
    {
        public WorldObjectDataResource(IResourceKey key) : base(key)
        {
            this.Lots = new List<WorldLot>();
        }
        public WorldObjectDataResource() : this(new ResourceKey(Type)) { }

        private List<WorldLot> _Lots;
        private uint _Version;

        public static uint Type = 0xFCB1A1E4;

        public List<WorldLot> Lots { get => _Lots; set
            {
                if(!Equals(_Lots, value))
                {
                    _Lots = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Lots));
                }
            } }

        public uint Version
        {
            get => _Version;
            set
            {
                if (_Version != value)
                {
                    _Version = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Version));
                }
            }
        }

        public override void Read(System.IO.Stream stream)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
            Version = reader.ReadUInt32();
            // Version is assigned first because CheckVersion takes no version argument and works
            // from this resource's state.
            this.CheckVersion(10, 0);
            // The lot count is read as unsigned but written by Write as List.Count, an int.
            uint numLots = reader.ReadUInt32();
            Lots.Clear();
            for (int i = 0; i < (long)(ulong)numLots; ++i)
            {
                // ReadLot calls Clear and ReadList on the lot's collections, so WorldLot must
                // create them itself.
                WorldLot self = new WorldLot();
                ReadLot(self, stream);
                Lots.Add(self);
            }
        }

        public override void Write(System.IO.Stream stream)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(Version);
            writer.Write(Lots.Count);
            foreach (WorldLot lot in Lots)
            {
                WriteLot(lot, stream);
            }
        }

        public void ReadLot(WorldLot self, System.IO.Stream stream)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
            self.LotID = reader.ReadUInt32();
            // ReadTGI fills the lot's existing FootprintKey in place rather than assigning a new
            // key.
            reader.ReadTGI(self.FootprintKey);
            uint numObjects = reader.ReadUInt32();
            self.Objects.Clear();
            for (int i = 0; i < (long)(ulong)numObjects; ++i)
            {
                WorldObject obj = new WorldObject();
                // The two flags follow the version: at 8 or 9 the first is true and the second
                // false, at 10 both are true, and at 7 or below both are false.
                obj.Read(stream, Version > 7, Version > 9);
                self.Objects.Add(obj);
            }
            uint numObjectsNS = reader.ReadUInt32();
            self.ObjectsNoScript.Clear();
            for (int i = 0; i < (long)(ulong)numObjectsNS; ++i)
            {
                WorldObject obj = new WorldObject();
                obj.Read(stream, Version > 7, Version > 9);
                self.ObjectsNoScript.Add(obj);
            }
            reader.ReadList(self.Locators);
            // Objects2 exists only from version 9, so for version 8 or below the stream ends after
            // the locators.
            if (Version >= 9)
                reader.ReadList(self.Objects2);
        }

        public void WriteLot(WorldLot self, System.IO.Stream stream)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(self.LotID);
            writer.WriteTGI(self.FootprintKey);
            writer.Write(self.Objects.Count);
            foreach (WorldObject obj in self.Objects)
            {
                // The same version flags as ReadLot must be used, or objects are written in a
                // layout the reader will not expect.
                obj.Write(stream, Version > 7, Version > 9);
            }
            writer.Write(self.ObjectsNoScript.Count);
            foreach(WorldObject obj in self.ObjectsNoScript)
            {
                obj.Write(stream, Version > 7, Version > 9);
            }
            writer.WriteList(self.Locators);
            // The version 9 gate mirrors ReadLot, so lots written at a lower version carry no
            // Objects2.
            if (Version >= 9)
                writer.WriteList(self.Objects2);
        }
    }
}
