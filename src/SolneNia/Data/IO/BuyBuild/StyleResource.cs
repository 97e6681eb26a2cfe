/*
 * Reads and writes one versioned binary style record made of a version word, a shared common
 * block, a fixed sequence of resource keys, a byte-counted list of 32-bit values, four 32-bit
 * values, a byte and a 64-bit value. Read and Write walk the fields in exactly the same order, and
 * both use the current Version to decide whether the later key groups are present. A record read
 * at an older version is therefore written back in that same older layout. Each property setter
 * skips assignments that compare equal and otherwise sets IsChanged and raises a change
 * notification named after the property.
 */
using System.Collections.Generic;

using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// Holds the style's component keys plus trailing scalar values, on top of what the swatch base
    /// class provides through Version, Common, IsChanged and OnPropertyChanged.
    /// </summary>
    public class StyleResource : BuyBuildSwatchResource
    {
        // Maximum supported version of the resource format
        private const uint kMaxVersion = 20;

        /// <summary>
        /// The type identifier used by the parameterless constructor to build this resource's own
        /// key.
        /// </summary>
        public static uint Type = 0x9F5CFF10;

        /// <summary>
        /// Builds a key from the static Type value and defers all initialization to the key-taking
        /// constructor.
        /// </summary>
        public StyleResource()
            : this(new ResourceKey(Type))
        {
        }

        public StyleResource(IResourceKey key) : base(key)
        {
            // New instances start at the newest layout, so Write emits every conditional key group
            // unless Version is lowered or overwritten by Read.
            Version = kMaxVersion;

            // Every key gets an instance up front because Read and Write call ReadITG and WriteITG
            // directly on these properties and never assign new keys, so a null here would fail on
            // the first access.
            Wall1 = new ResourceKey();
            Wall2 = new ResourceKey();
            Fence = new ResourceKey();
            Spandrel = new ResourceKey();
            Floor1 = new ResourceKey();
            Floor2 = new ResourceKey();
            DoorObject1 = new ResourceKey();
            DoorObject2 = new ResourceKey();
            WindowSet = new ResourceKey();
            Foundation = new ResourceKey();
            Column = new ResourceKey();
            Stairs = new ResourceKey();
            Roof = new ResourceKey();
            GateObject = new ResourceKey();
            FloorTrim = new ResourceKey();
            U1 = new ResourceKey();
            RoofTrim = new ResourceKey();
            Frieze = new ResourceKey();
            Wall3 = new ResourceKey();
            Floor3 = new ResourceKey();
            Floor4 = new ResourceKey();
            U2 = new ResourceKey();
            U3 = new ResourceKey();
            Wall4 = new ResourceKey();
            Floor5 = new ResourceKey();
            Floor6 = new ResourceKey();
            HalfWall = new ResourceKey();
            Floor7 = new ResourceKey();
            Floor8 = new ResourceKey();
            Floor9 = new ResourceKey();
            TerrainPaintKey = new ResourceKey();
            UnknownKey2 = new ResourceKey();

            // unknown
            UList = new List<uint>();
        }

        #region Properties

        /// <summary>
        /// All key properties follow the same pattern: the static object.Equals check tolerates
        /// nulls on either side, and setting an equal value leaves IsChanged untouched and raises
        /// nothing.
        /// </summary>
        public ResourceKey Wall1
        {
            get { return _wall1; }
            set
            {
                if (Equals(_wall1, value)) return;
                _wall1 = value;
                IsChanged = true;
                OnPropertyChanged("Wall1");
            }
        }
        public ResourceKey Wall2
        {
            get { return _wall2; }
            set
            {
                if (Equals(_wall2, value)) return;
                _wall2 = value;
                IsChanged = true;
                OnPropertyChanged("Wall2");
            }
        }
        public ResourceKey Fence
        {
            get { return _fence; }
            set
            {
                if (Equals(_fence, value)) return;
                _fence = value;
                IsChanged = true;
                OnPropertyChanged("Fence");
            }
        }
        public ResourceKey Spandrel
        {
            get { return _spandrel; }
            set
            {
                if (Equals(_spandrel, value)) return;
                _spandrel = value;
                IsChanged = true;
                OnPropertyChanged("Spandrel");
            }
        }
        public ResourceKey Floor1
        {
            get { return _floor1; }
            set
            {
                if (Equals(_floor1, value)) return;
                _floor1 = value;
                IsChanged = true;
                OnPropertyChanged("Floor1");
            }
        }
        public ResourceKey Floor2
        {
            get { return _floor2; }
            set
            {
                if (Equals(_floor2, value)) return;
                _floor2 = value;
                IsChanged = true;
                OnPropertyChanged("Floor2");
            }
        }
        public ResourceKey DoorObject1
        {
            get { return _doorObject1; }
            set
            {
                if (Equals(_doorObject1, value)) return;
                _doorObject1 = value;
                IsChanged = true;
                OnPropertyChanged("DoorObject1");
            }
        }
        public ResourceKey DoorObject2
        {
            get { return _doorObject2; }
            set
            {
                if (Equals(_doorObject2, value)) return;
                _doorObject2 = value;
                IsChanged = true;
                OnPropertyChanged("DoorObject2");
            }
        }
        public ResourceKey WindowSet
        {
            get { return _windowSet; }
            set
            {
                if (Equals(_windowSet, value)) return;
                _windowSet = value;
                IsChanged = true;
                OnPropertyChanged("WindowSet");
            }
        }
        public ResourceKey Foundation
        {
            get { return _foundation; }
            set
            {
                if (Equals(_foundation, value)) return;
                _foundation = value;
                IsChanged = true;
                OnPropertyChanged("Foundation");
            }
        }
        public ResourceKey Column
        {
            get { return _column; }
            set
            {
                if (Equals(_column, value)) return;
                _column = value;
                IsChanged = true;
                OnPropertyChanged("Column");
            }
        }
        public ResourceKey Stairs
        {
            get { return _stairs; }
            set
            {
                if (Equals(_stairs, value)) return;
                _stairs = value;
                IsChanged = true;
                OnPropertyChanged("Stairs");
            }
        }
        public ResourceKey Roof
        {
            get { return _roof; }
            set
            {
                if (Equals(_roof, value)) return;
                _roof = value;
                IsChanged = true;
                OnPropertyChanged("Roof");
            }
        }
        public ResourceKey GateObject
        {
            get { return _gateObject; }
            set
            {
                if (Equals(_gateObject, value)) return;
                _gateObject = value;
                IsChanged = true;
                OnPropertyChanged("GateObject");
            }
        }
        public ResourceKey FloorTrim
        {
            get { return _floorTrim; }
            set
            {
                if (Equals(_floorTrim, value)) return;
                _floorTrim = value;
                IsChanged = true;
                OnPropertyChanged("FloorTrim");
            }
        }
        public ResourceKey U1
        {
            get { return _U1; }
            set
            {
                if (Equals(_U1, value)) return;
                _U1 = value;
                IsChanged = true;
                OnPropertyChanged("U1");
            }
        }
        public ResourceKey RoofTrim
        {
            get { return _roofTrim; }
            set
            {
                if (Equals(_roofTrim, value)) return;
                _roofTrim = value;
                IsChanged = true;
                OnPropertyChanged("RoofTrim");
            }
        }
        public ResourceKey Frieze
        {
            get { return _frieze; }
            set
            {
                if (Equals(_frieze, value)) return;
                _frieze = value;
                IsChanged = true;
                OnPropertyChanged("Frieze");
            }
        }
        public ResourceKey Wall3
        {
            get { return _wall3; }
            set
            {
                if (Equals(_wall3, value)) return;
                _wall3 = value;
                IsChanged = true;
                OnPropertyChanged("Wall3");
            }
        }
        public ResourceKey Floor3
        {
            get { return _floor3; }
            set
            {
                if (Equals(_floor3, value)) return;
                _floor3 = value;
                IsChanged = true;
                OnPropertyChanged("Floor3");
            }
        }
        public ResourceKey Floor4
        {
            get { return _floor4; }
            set
            {
                if (Equals(_floor4, value)) return;
                _floor4 = value;
                IsChanged = true;
                OnPropertyChanged("Floor4");
            }
        }
        public ResourceKey U2
        {
            get { return _U2; }
            set
            {
                if (Equals(_U2, value)) return;
                _U2 = value;
                IsChanged = true;
                OnPropertyChanged("U2");
            }
        }
        public ResourceKey U3
        {
            get { return _U3; }
            set
            {
                if (Equals(_U3, value)) return;
                _U3 = value;
                IsChanged = true;
                OnPropertyChanged("U3");
            }
        }
        public ResourceKey Wall4
        {
            get { return _wall4; }
            set
            {
                if (Equals(_wall4, value)) return;
                _wall4 = value;
                IsChanged = true;
                OnPropertyChanged("Wall4");
            }
        }
        public ResourceKey Floor5
        {
            get { return _floor5; }
            set
            {
                if (Equals(_floor5, value)) return;
                _floor5 = value;
                IsChanged = true;
                OnPropertyChanged("Floor5");
            }
        }
        public ResourceKey Floor6
        {
            get { return _floor6; }
            set
            {
                if (Equals(_floor6, value)) return;
                _floor6 = value;
                IsChanged = true;
                OnPropertyChanged("Floor6");
            }
        }
        public ResourceKey HalfWall
        {
            get { return _halfWall; }
            set
            {
                if (Equals(_halfWall, value)) return;
                _halfWall = value;
                IsChanged = true;
                OnPropertyChanged("HalfWall");
            }
        }
        public ResourceKey Floor7
        {
            get { return _floor7; }
            set
            {
                if (Equals(_floor7, value)) return;
                _floor7 = value;
                IsChanged = true;
                OnPropertyChanged("Floor7");
            }
        }
        public ResourceKey Floor8
        {
            get { return _floor8; }
            set
            {
                if (Equals(_floor8, value)) return;
                _floor8 = value;
                IsChanged = true;
                OnPropertyChanged("Floor8");
            }
        }
        public ResourceKey Floor9
        {
            get { return _floor9; }
            set
            {
                if (Equals(_floor9, value)) return;
                _floor9 = value;
                IsChanged = true;
                OnPropertyChanged("Floor9");
            }
        }
        public ResourceKey TerrainPaintKey
        {
            get { return _terrainPaintKey; }
            set
            {
                if (Equals(_terrainPaintKey, value)) return;
                _terrainPaintKey = value;
                IsChanged = true;
                OnPropertyChanged("TerrainPaintKey");
            }
        }
        /// <summary>
        /// The setter is private, so only this class can replace the key; Read still fills it in
        /// place when the version is high enough.
        /// </summary>
        public ResourceKey UnknownKey2
        {
            get { return _unknownKey2; }
            private set
            {
                if (Equals(_unknownKey2, value)) return;
                _unknownKey2 = value;
                IsChanged = true;
                OnPropertyChanged("UnknownKey2");
            }
        }
        public List<uint> UList
        {
            get { return _ulist; }
            set
            {
                // List<uint> does not override Equals, so this compares references: assigning a
                // different list with identical contents still counts as a change, while editing
                // the held list through Clear or Add raises nothing.
                if (Equals(_ulist, value)) return;
                _ulist = value;
                IsChanged = true;
                OnPropertyChanged("UList");
            }
        }

        /// <summary>
        /// The scalar properties compare with ==, and Read assigns them through these setters, so
        /// loading marks the resource changed only when a loaded value differs from the one held.
        /// </summary>
        public uint X1
        {
            get { return _x1; }
            set
            {
                if (_x1 == value) return;
                _x1 = value;
                IsChanged = true;
                OnPropertyChanged("X1");
            }
        }
        public uint X2
        {
            get { return _x2; }
            set
            {
                if (_x2 == value) return;
                _x2 = value;
                IsChanged = true;
                OnPropertyChanged("X2");
            }
        }
        public uint X3
        {
            get { return _x3; }
            set
            {
                if (_x3 == value) return;
                _x3 = value;
                IsChanged = true;
                OnPropertyChanged("X3");
            }
        }
        public uint X4
        {
            get { return _x4; }
            set
            {
                if (_x4 == value) return;
                _x4 = value;
                IsChanged = true;
                OnPropertyChanged("X4");
            }
        }
        public byte B1
        {
            get { return _b1; }
            set
            {
                if (_b1 == value) return;
                _b1 = value;
                IsChanged = true;
                OnPropertyChanged("B1");
            }
        }
        public ulong Icon
        {
            get { return _icon; }
            set
            {
                if (_icon == value) return;
                _icon = value;
                IsChanged = true;
                OnPropertyChanged("Icon");
            }
        }

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Parses the whole record from the stream in a fixed order; any field read out of step
        /// shifts every later field, so this order must match Write exactly.
        /// </summary>
        public override void Read(System.IO.Stream stream)
        {
            // One wrapper is used for the version, the keys and the trailing values, while Common
            // reads from the raw stream between them, so both must see the same stream position.
            var wrapper = new BinaryStreamWrapper(stream);

            // Read version ID first so that we know how to
            // interpret the rest of the ResourceBlock
            Version = wrapper.ReadUInt32();
            // The version is stored before this check runs, and everything after it branches on
            // that stored value.
            this.CheckVersion(kMaxVersion, 0);

            Common.Read(stream);  //read the common stuff (description, etc.)

            // The keys are read into the instances already held, so these reads bypass the
            // property setters and raise no notifications. The first twenty-one keys are present
            // at every accepted version.
            Wall1.ReadITG(wrapper);
            Wall2.ReadITG(wrapper);
            Fence.ReadITG(wrapper);
            Spandrel.ReadITG(wrapper);
            Floor1.ReadITG(wrapper);
            Floor2.ReadITG(wrapper);
            DoorObject1.ReadITG(wrapper);
            DoorObject2.ReadITG(wrapper);
            WindowSet.ReadITG(wrapper);
            Foundation.ReadITG(wrapper);
            Column.ReadITG(wrapper);
            Stairs.ReadITG(wrapper);
            Roof.ReadITG(wrapper);
            GateObject.ReadITG(wrapper);
            FloorTrim.ReadITG(wrapper);
            U1.ReadITG(wrapper);
            RoofTrim.ReadITG(wrapper);
            Frieze.ReadITG(wrapper);
            Wall3.ReadITG(wrapper);
            Floor3.ReadITG(wrapper);
            Floor4.ReadITG(wrapper);
            // The optional key groups are cumulative by version. For example, at version 16 the
            // groups for 14 and 15 are read, Floor9, TerrainPaintKey and UnknownKey2 are skipped,
            // and those three keep whatever values they held before.
            if (Version >= 14)
            {
                U2.ReadITG(wrapper);
                U3.ReadITG(wrapper);
                Wall4.ReadITG(wrapper);
                Floor5.ReadITG(wrapper);
            }
            if (Version >= 15)
            {
                Floor6.ReadITG(wrapper);
                HalfWall.ReadITG(wrapper);
                Floor7.ReadITG(wrapper);
                Floor8.ReadITG(wrapper);
            }
            // Versions 16 and 17 add nothing beyond the version 15 group, so Floor9 is the next
            // key to appear.
            if (Version >= 18)
            {
                Floor9.ReadITG(wrapper);
            }
            if (Version >= 19)
            {
                TerrainPaintKey.ReadITG(wrapper);
            }
            // UnknownKey2 is only present at the newest supported version.
            if (Version >= kMaxVersion)
            {
                UnknownKey2.ReadITG(wrapper);
            }

            // The count is a single byte, so a stored list never holds more than 255 entries; a
            // count of zero leaves the list empty.
            byte ulistCount = wrapper.ReadByte();
            // Clearing first keeps the same list instance, so the UList setter is not involved and
            // values from an earlier read do not accumulate.
            UList.Clear();
            for (int i = 0; i < ulistCount; i++)
                UList.Add(wrapper.ReadUInt32());

            // The four 32-bit values, the byte and the 64-bit Icon come after the list, so they
            // are only found correctly if the list count was read correctly.
            X1 = wrapper.ReadUInt32();
            X2 = wrapper.ReadUInt32();
            X3 = wrapper.ReadUInt32();
            X4 = wrapper.ReadUInt32();
            B1 = wrapper.ReadByte();
            Icon = wrapper.ReadUInt64();
        }

        /// <summary>
        /// Serializes the record in the same order Read consumes it, using the current Version
        /// rather than the newest one to choose which key groups to emit.
        /// </summary>
        public override void Write(System.IO.Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            
            // The version is written first because a reader needs it before it can interpret any
            // of the conditional groups that follow.
            wrapper.Write(Version);

            // The common block sits between the version and the first key, mirroring Read; it
            // writes to the raw stream rather than through the wrapper.
            Common.Write(stream); //write the common stuff (description, etc.)

            // Each key writes its own serialized form. The order here has to match the ReadITG
            // sequence one for one.
            Wall1.WriteITG(wrapper);
            Wall2.WriteITG(wrapper);
            Fence.WriteITG(wrapper);
            Spandrel.WriteITG(wrapper);
            Floor1.WriteITG(wrapper);
            Floor2.WriteITG(wrapper);
            DoorObject1.WriteITG(wrapper);
            DoorObject2.WriteITG(wrapper);
            WindowSet.WriteITG(wrapper);
            Foundation.WriteITG(wrapper);
            Column.WriteITG(wrapper);
            Stairs.WriteITG(wrapper);
            Roof.WriteITG(wrapper);
            GateObject.WriteITG(wrapper);
            FloorTrim.WriteITG(wrapper);
            U1.WriteITG(wrapper);
            RoofTrim.WriteITG(wrapper);
            Frieze.WriteITG(wrapper);
            Wall3.WriteITG(wrapper);
            Floor3.WriteITG(wrapper);
            Floor4.WriteITG(wrapper);
            // These thresholds must stay identical to the ones in Read. If one side changes alone,
            // files written at versions between the old and new thresholds no longer round-trip.
            if (Version >= 14)
            {
                U2.WriteITG(wrapper);
                U3.WriteITG(wrapper);
                Wall4.WriteITG(wrapper);
                Floor5.WriteITG(wrapper);
            }
            if (Version >= 15)
            {
                Floor6.WriteITG(wrapper);
                HalfWall.WriteITG(wrapper);
                Floor7.WriteITG(wrapper);
                Floor8.WriteITG(wrapper);
            }
            if (Version >= 18)
            {
                Floor9.WriteITG(wrapper);
            }
            if (Version >= 19)
            {
                TerrainPaintKey.WriteITG(wrapper);
            }
            // Emitted only at the newest version, so a resource read at version 19 is written back
            // without this key.
            if (Version >= kMaxVersion)
            {
                UnknownKey2.WriteITG(wrapper);
            }

            // The cast keeps only the low eight bits of the count, so the list is written in full
            // only when it has at most 255 entries; for example, three entries write a count byte
            // of 3 followed by three 32-bit values.
            wrapper.Write((byte)UList.Count);
            foreach (var val in UList)
                wrapper.Write(val);

            // These trailing values are written unconditionally at every version, matching Read,
            // which always expects them after the list.
            wrapper.Write(X1);
            wrapper.Write(X2);
            wrapper.Write(X3);
            wrapper.Write(X4);
            wrapper.Write(B1);
            wrapper.Write(Icon);
        }

        #endregion //Methods

        #region Fields

        /// <summary>
        /// Backing fields for the key properties. The constructor fills every one of them, and Read
        /// and Write rely on none of them being null.
        /// </summary>
        private ResourceKey _wall1;
        private ResourceKey _wall2;
        private ResourceKey _fence;
        private ResourceKey _spandrel;
        private ResourceKey _floor1;
        private ResourceKey _floor2;
        private ResourceKey _doorObject1;
        private ResourceKey _doorObject2;
        private ResourceKey _windowSet;
        private ResourceKey _foundation;
        private ResourceKey _column;
        private ResourceKey _stairs;
        private ResourceKey _roof;
        private ResourceKey _gateObject;
        private ResourceKey _floorTrim;
        private ResourceKey _U1;
        private ResourceKey _roofTrim;
        private ResourceKey _frieze;
        private ResourceKey _wall3;
        private ResourceKey _floor3;
        private ResourceKey _floor4;
        private ResourceKey _U2;
        private ResourceKey _U3;
        private ResourceKey _wall4;
        private ResourceKey _floor5;
        private ResourceKey _floor6;
        private ResourceKey _halfWall;
        private ResourceKey _floor7;
        private ResourceKey _floor8;
        private ResourceKey _floor9;
        private ResourceKey _terrainPaintKey;
        private ResourceKey _unknownKey2;

        /// <summary>
        /// Backing fields for the list and trailing scalar properties. The scalars start at zero
        /// until Read or a setter assigns them.
        /// </summary>
        private List<uint> _ulist;
        private uint _x1;
        private uint _x2;
        private uint _x3;
        private uint _x4;
        private byte _b1;
        private ulong _icon;

        #endregion //Fields
    }
}
