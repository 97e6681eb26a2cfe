/*
 * Holds one level-of-detail entry of a CAS part and reads or writes it in a fixed binary layout.
 * The layout is a level byte, a 32-bit value kept as Unused, a byte count of assets each read by
 * CASPartLodAsset, then a byte count of model references. Each model reference is stored as a
 * one-byte index into a shared resource list. Read and Write take the same IReferenceList, which
 * maps those indices to resource keys and back.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Data.IO.CAS
{
    public class CASPartLod : DataObject
    {
        private byte level = default;
        private uint unused = default;
        private List<CASPartLodAsset> assets = default;
        private List<IResourceKey> lod_models = default;

        public byte Level
        {
            get => level;
            set
            {
                if (value == level)
                    return;
                level = value;
                OnPropertyChanged();
            }
        }

        public uint Unused
        {
            get => unused;
            set
            {
                if (value == unused)
                    return;
                unused = value;
                OnPropertyChanged();
            }
        }

        public List<CASPartLodAsset> Assets
        {
            get => assets;
            set
            {
                if (Equals(value, assets))
                    return;
                assets = value;
                OnPropertyChanged();
            }
        }

        public List<IResourceKey> LodModels
        {
            get => lod_models;
            set
            {
                if (Equals(value, lod_models))
                    return;
                lod_models = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Fields are assigned directly, so reading raises no change notifications. This
        /// BinaryReader and each asset's own reader share the stream position, so reads must follow
        /// the on-disk order exactly.
        /// </summary>
        public void Read(Stream stream, IReferenceList resources)
        {
            BinaryReader reader = new BinaryReader(stream);
            level = reader.ReadByte();
            unused = reader.ReadUInt32();
            int assetCount = reader.ReadByte();
            assets = new List<CASPartLodAsset>();
            for (int i = 0; i < assetCount; i++)
            {
                CASPartLodAsset asset = new CASPartLodAsset();
                asset.Read(stream);
                assets.Add(asset);
            }
            int lodModelCount = reader.ReadByte();
            lod_models = new List<IResourceKey>();
            for (int i = 0; i < lodModelCount; i++)
            {
                // Each byte is an index resolved through resources, and only the Key of the
                // resolved resource is kept.
                lod_models.Add(new ResourceKey(resources.GetResource(reader.ReadByte()).Key));
            }
        }

        public void Write(Stream stream, IReferenceList resources)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(level);
            writer.Write(unused);
            // Counts are written as single bytes, so above 255 only the low byte is kept. For
            // example, 300 assets write a count of 44 while all 300 entries still follow.
            writer.Write((byte)assets.Count);
            foreach (var asset in assets)
                asset.Write(stream);
            writer.Write((byte)lod_models.Count);
            foreach (var resourceKey in lod_models)
                writer.Write((byte)resources.GetResourceIndex(new ExternalResource(resourceKey)));
        }

        public override string ToString()
            => $"Level: {Level}";
    }
}
