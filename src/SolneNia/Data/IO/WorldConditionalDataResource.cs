/*
 * Reads and writes a versioned resource made of layers, where each layer is a name hash plus a
 * list of WorldObject entries, followed by one trailing 32-bit value. Read takes the version
 * first, passes 4 to CheckVersion, then reads a layer count and fills each layer through
 * ReadLayer. Write emits the same sequence. The resource's Version decides which optional fields
 * every WorldObject carries, so Version must be set before ReadLayer or WriteLayer runs.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Data.IO
{
    public class WorldConditionalDataResource : PackedResource, IVersionResource
    {
        public static uint Type = 0xD04FA861;

        public WorldConditionalDataResource(IResourceKey key) : base(key)
        {
            Layers = new List<Layer>();
        }

        public WorldConditionalDataResource() : this(new ResourceKey(Type)) { }

        public override void Read(System.IO.Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);

            Version = br.ReadUInt32();
            // Version is assigned before this check, and the check is made on the resource itself
            // rather than on the raw value just read.
            this.CheckVersion(4);

            int layer_count = br.ReadInt32();
            for (int i = 0; i < layer_count; i++)
            {
                var layer = new Layer();
                ReadLayer(layer, stream);
                Layers.Add(layer);
            }
            // U1 comes after the last layer; its setter is private, so only Read changes it and
            // Write echoes it back.
            U1 = br.ReadUInt32();
        }
        public override void Write(System.IO.Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);

            br.Write(Version);
            br.Write(Layers.Count);
            foreach (var layer in Layers)
            {
                WriteLayer(layer, stream);
            }
            br.Write(U1);
        }


        /// <summary>
        /// Objects are appended to self.Objects, so a layer that already holds objects keeps them
        /// and gains the new ones.
        /// </summary>
        public void ReadLayer(Layer self, System.IO.Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);

            self.LayerNameHash = br.ReadUInt32();

            int object_count = br.ReadInt32();
            for (int i = 0; i < object_count; i++)
            {
                var obj = new WorldObject();
                // Version above 1 adds the snow byte to each object and above 3 adds its trailing
                // uint; for example, version 3 reads the snow byte but not U1.
                obj.Read(stream, Version > 1, Version > 3);
                self.Objects.Add(obj);
            }
        }
        public void WriteLayer(Layer self, System.IO.Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);

            bw.Write(self.LayerNameHash);

            bw.Write(self.Objects.Count);
            foreach (var obj in self.Objects)
            {
                // The same version tests as ReadLayer are used here, so changing Version between a
                // read and a write changes the object layout that gets written.
                obj.Write(stream, Version > 1, Version > 3);
            }
        }

        private uint version;
        public uint Version
        {
            get => version;
            set
            {
                // Equal values return early, so IsChanged and the notification fire only on a real
                // change.
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        private List<Layer> layers;
        public List<Layer> Layers
        {
            get => layers;
            set
            {
                // object.Equals on two lists compares references, so adding or removing layers in
                // place neither raises this notification nor sets IsChanged.
                if (object.Equals(layers, value)) return;
                layers = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Layers));
            }
        }

        private uint u1;
        public uint U1
        {
            get => u1;
            private set
            {
                if (u1 == value) return;
                u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }


        public class Layer
        {
            public Layer()
            {
                Objects = new List<WorldObject>();
            }
            public uint LayerNameHash { get; set; }
            public List<WorldObject> Objects { get; set; }

            /// <summary>
            /// The hash is shown as eight uppercase hex digits, padded with zeros.
            /// </summary>
            public override string ToString() => $"Layer: {LayerNameHash:X8}";
        }

    }

}
