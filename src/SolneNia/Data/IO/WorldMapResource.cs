/*
 * Linked resource for a world map view: the camera's field of view, aspect ratio, position and
 * direction, then a list of LotInfo entries, each with a placement, size and world and lot ids.
 * ReadData reads the tag, the version (checked with 2), the camera fields and the count-prefixed
 * lots. WriteData writes the same sequence in the same order. LotInfo serializes its own fixed
 * fields and shares the setter pattern used here.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;

namespace SolneNia.Data.IO
{
    public class WorldMapResource : LinkedResource, IVersionResource
    {
        public static uint Type = 0x1CC04273;

        public WorldMapResource(IResourceKey key) : base(key)
        {
            Lots = new List<LotInfo>();
            // The default version matches the value ReadData passes to CheckVersion, so a new map
            // can be written and read back.
            Version = 2;
        }

        public WorldMapResource() : this(new ResourceKey(Type)) { }

        /// <summary>
        /// This is the tag value that ReadTag and WriteTag work with; both data methods call them
        /// before the version field.
        /// </summary>
        protected override string Tag => "WMAP";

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

        private float fov;
        public float FOV
        {
            get => fov;
            set
            {
                // Exact float comparison: any bit-level change counts, and NaN always counts as a
                // change.
                if (fov == value) return;
                fov = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FOV));
            }
        }

        private float aspectRatio;
        public float AspectRatio
        {
            get => aspectRatio;
            set
            {
                if (aspectRatio == value) return;
                aspectRatio = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AspectRatio));
            }
        }

        private Vector3 cameraPosition;
        public Vector3 CameraPosition
        {
            get => cameraPosition;
            set
            {
                if (cameraPosition == value) return;
                cameraPosition = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CameraPosition));
            }
        }

        private Vector3 cameraDirection;
        public Vector3 CameraDirection
        {
            get => cameraDirection;
            set
            {
                if (cameraDirection == value) return;
                cameraDirection = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CameraDirection));
            }
        }

        private List<LotInfo> lots;
        public List<LotInfo> Lots
        {
            get => lots;
            set
            {
                if (object.Equals(lots, value)) return;
                lots = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Lots));
            }
        }


        public override void ReadData(Stream stream, IReferenceList references)
        {
            var br = new BinaryStreamWrapper(stream);

            // The tag comes before the version, so WriteData must call WriteTag at the same point.
            ReadTag(stream);

            Version = br.ReadUInt32();
            this.CheckVersion(2);

            FOV = br.ReadFloat();
            AspectRatio = br.ReadFloat();
            CameraPosition = br.DeserializeVector3();
            CameraDirection = br.DeserializeVector3();

            // The list is cleared in place, so the Lots setter does not fire, and reading into an
            // existing map replaces its lots instead of adding to them.
            Lots.Clear();
            // A zero or negative count reads no lots and leaves the list empty.
            int lot_count = br.ReadInt32();
            for (int i = 0; i < lot_count; i++)
            {
                LotInfo lot = new LotInfo();
                lot.Read(stream);
                Lots.Add(lot);
            }
        }

        public override void WriteData(Stream stream, IReferenceList references)
        {
            var bw = new BinaryStreamWrapper(stream);

            WriteTag(stream);

            bw.Write(Version);

            bw.Write(FOV);
            bw.Write(AspectRatio);

            bw.SerializeVector3(CameraPosition);
            bw.SerializeVector3(CameraDirection);

            // The lot count is written as an int, matching the signed count ReadData reads.
            bw.Write(Lots.Count);
            foreach (var lot in Lots)
            {
                lot.Write(stream);
            }
        }


        /// <summary>
        /// One lot's placement on the map. Rotation is a single float here, unlike the quaternion
        /// used by WorldLocator.
        /// </summary>
        public class LotInfo : Serializable
        {
            private Vector3 position;
            public Vector3 Position
            {
                get => position;
                set
                {
                    if (position == value) return;
                    position = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Position));
                }
            }

            private float rotY;
            public float RotY
            {
                get => rotY;
                set
                {
                    if (rotY == value) return;
                    rotY = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(RotY));
                }
            }

            private Vector2 size;
            public Vector2 Size
            {
                get => size;
                set
                {
                    if (size == value) return;
                    size = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Size));
                }
            }

            private uint worldId;
            public uint WorldId
            {
                get => worldId;
                set
                {
                    if (worldId == value) return;
                    worldId = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(WorldId));
                }
            }

            private uint lotId;
            public uint LotId
            {
                get => lotId;
                set
                {
                    if (lotId == value) return;
                    lotId = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(LotId));
                }
            }


            /// <summary>
            /// Fields are read as position, rotation, size, world id and lot id; Write must keep
            /// this exact order.
            /// </summary>
            public override void Read(Stream stream)
            {
                var br = new BinaryStreamWrapper(stream);
                this.Position = br.DeserializeVector3();
                this.RotY = br.ReadFloat();
                this.Size = br.DeserializeVector2();
                this.WorldId = br.ReadUInt32();
                this.LotId = br.ReadUInt32();
            }

            public override void Write(Stream stream)
            {
                var bw = new BinaryStreamWrapper(stream);
                bw.SerializeVector3(this.Position);
                bw.Write(this.RotY);
                bw.SerializeVector2(this.Size);
                bw.Write(this.WorldId);
                bw.Write(this.LotId);
            }
        }
    }

}
