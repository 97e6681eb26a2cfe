/*
 * Image resource that keeps RLE bytes in Data and exposes them as DDS, converting in both
 * directions through RLEUtilities.ConvertDDS. RawImageData forwards to DDS, so reads and writes
 * through the shared Sims4Image members go through the same conversion, and Bitmap decodes that
 * DDS.
 */
using Gibbed.Draneto.TextureCompress;
using SolneNia.Data.IO.Core;
using System;
using System.ComponentModel;
using System.Windows;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Images
{
    public class RLE2ImageResource : Sims4Image
    {
        public RLE2ImageResource()
            : base(Type)
        {
        }

        public RLE2ImageResource(IResourceKey key)
            : base(key)
        {
        }

        [JsonIgnore]
        [Browsable(false)]
        public byte[] DDS 
        {
            get 
            {
                // An empty Data gives an empty array without calling the converter.
                if (Data.Length == 0)
                    return new byte[0];
                return RLEUtilities.ConvertDDS(Data);
            }
            set
            {
                // object.Equals on two arrays compares references, not contents.
                if (object.Equals(DDS, value))
                    return;
                Data = RLEUtilities.ConvertDDS(value);
                OnPropertyChanged(nameof(DDS));
                IsChanged = true;
                // RawImageData and Bitmap both read through DDS, so their listeners are told as
                // well.
                OnPropertyChanged(nameof(RawImageData));
                OnPropertyChanged(nameof(Bitmap));
            }
        }

        public override string Extension => "dds";

        public override byte[] RawImageData { get => DDS; set => DDS = value; }

        public override bool RequiresAlpha => true;

        public override IBitmap Bitmap
        {
            get
            {
                return TC.DDS.DecompressImage(DDS, false);
            }
        }

        public static uint Type = 0x3453CF95;
    }
}
