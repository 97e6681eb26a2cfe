/*
 * Serializable placement record: a footprint resource key, a position, a quaternion orientation, a
 * scale and an object definition's instance id. Read and Write use the same order: the TGI key,
 * vector, quaternion, float, then ulong. Read rejects a footprint key whose type is neither 0 nor
 * FootprintResource.Type. DefinitionName resolves the instance through ObjectContentMetadata on
 * each access and also serves as ToString.
 */
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using System;
using System.IO;
using System.Numerics;

namespace SolneNia.Data.IO
{
    public class WorldLocator : Serializable
    {
        public WorldLocator()
        {
            // An empty key is created up front because Read fills this existing object in place
            // instead of assigning a new one.
            FootprintKey = new ResourceKey();
        }

        private ResourceKey footprintKey;
        public ResourceKey FootprintKey
        {
            get => footprintKey;
            set
            {
                if (object.Equals(footprintKey, value)) return;
                footprintKey = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FootprintKey));
            }
        }

        private Vector3 position;
        public Vector3 Position
        {
            get => position;
            set
            {
                // Vector3 equality compares each component exactly, with no tolerance.
                if (position == value) return;
                position = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Position));
            }
        }

        private Quaternion orientation;
        public Quaternion Orientation
        {
            get => orientation;
            set
            {
                if (orientation == value) return;
                orientation = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Orientation));
            }
        }

        private float scale;
        public float Scale
        {
            get => scale;
            set
            {
                // The float is compared exactly; because NaN never equals itself, assigning NaN
                // always counts as a change.
                if (scale == value) return;
                scale = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Scale));
            }
        }

        private ulong definitionInstance;
        public ulong DefinitionInstance
        {
            get => definitionInstance;
            set
            {
                if (definitionInstance == value) return;
                definitionInstance = value;
                IsChanged = true;
                // DefinitionName is derived from this id, so it is notified first.
                OnPropertyChanged(nameof(DefinitionName));
                OnPropertyChanged(nameof(DefinitionInstance));
            }
        }
        public string DefinitionName => ObjectContentMetadata.LookupName(DefinitionInstance);


        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);
            var self = this;

            // ReadTGI fills the existing key object, so the FootprintKey setter, IsChanged and its
            // notification do not run here.
            br.ReadTGI(self.FootprintKey);
            // Type 0 passes as well as the footprint type. Any other type throws before the
            // remaining fields are read, leaving the stream partway through the record.
            if (self.FootprintKey.Type != 0 && self.FootprintKey.Type != FootprintResource.Type) throw new Exception("Invalid footprint reference");

            self.Position = br.DeserializeVector3();
            self.Orientation = br.DeserializeQuaternion();
            self.Scale = br.ReadFloat();
            self.DefinitionInstance = br.ReadUInt64();
        }
        public override void Write(System.IO.Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);

            // Write does not repeat Read's type check, so any key type is written as it is.
            bw.WriteTGI(this.FootprintKey);

            bw.SerializeVector3(this.Position);
            bw.SerializeQuaternion(this.Orientation);
            bw.Write(this.Scale);
            bw.Write(this.DefinitionInstance);
        }

        public override string ToString() => DefinitionName;
    }

}
