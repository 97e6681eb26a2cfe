/*
 * Serializes a region byte followed by a 32-bit float layer, five bytes in all. Its properties
 * mark IsChanged and notify when a value changes.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.IO;

namespace SolneNia.Data.IO.CAS
{
    public class CASPartOverride : Serializable
    {
        private byte region;
        private float layer;

        public byte Region
        {
            get => region;
            set
            {
                if (value == region)
                    return;
                region = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public float Layer
        {
            get => layer;
            set
            {
                // The two checks differ on special floats. == treats 0.0 and -0.0 as equal, while
                // Equals treats NaN as equal to NaN, so setting NaN over NaN also returns early.
                if (layer == value)
                    return;
                if (value.Equals(layer))
                    return;
                layer = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public override void Read(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            region = reader.ReadByte();
            layer = reader.ReadSingle();
        }

        public override void Write(Stream stream)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(region);
            writer.Write(layer);
        }

        public override string ToString() => $"Region: {Region}, Layer: {Layer}";
    }
}
