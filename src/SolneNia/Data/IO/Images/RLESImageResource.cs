/*
 * Image resource split into a DDS diffuse layer and a separate mask bitmap held in cache_mask.
 * Read runs the stream through RLEUtilities.ExportFromRLES into two memory streams, then stores
 * the diffuse bytes as DDS and loads the mask bytes into a bitmap created on first use. Write
 * recombines the same two parts with ImportToRLES before the base write. The mask is exported with
 * the png extension, while the diffuse layer keeps dds.
 */
using Gibbed.Draneto.TextureCompress;
using SolneNia.Data.IO.Core;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Images
{
    public class RLESImageResource : Sims4Image
    {
        public RLESImageResource()
            : base(Type)
        {
        }

        public RLESImageResource(IResourceKey key)
            : base(key)
        {
        }

        public override string Extension => "dds";

        public override string MaskExtension => "png";

        [JsonIgnore]
        [Browsable(false)]
        public byte[] DDS
        {
            get { return _dds; }
            set
            {
                if (object.Equals(_dds, value))
                    return;
                _dds = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RawImageData));
                OnPropertyChanged(nameof(Bitmap));
                OnPropertyChanged(nameof(DDS));
            }
        }
        private byte[] _dds;

        public override void Dispose()
        {
            base.Dispose();
            // Setting DDS to null goes through the setter, so change notifications fire and
            // IsChanged becomes true during disposal.
            DDS = null;
            cache_mask?.Dispose();
            cache_mask = null;
        }
        public override void Read(Stream stream)
        {
            using (var ms_diffuse = new MemoryStream())
            using (var ms_mask = new MemoryStream())
            {
                RLEUtilities.ExportFromRLES(stream, ms_diffuse, ms_mask, Gibbed.IO.Endian.Little);
                ms_diffuse.Position = 0;
                ms_mask.Position = 0;
                DDS = ms_diffuse.ToArray();
                // An existing mask bitmap is reused and overwritten rather than replaced.
                if (cache_mask == null)
                {
                    cache_mask = TC.CreateImage();
                }
                cache_mask.LoadBytes(ms_mask.ToArray());
            }
        }

        public override void Write(Stream stream)
        {
            // cache_mask stays null until Read or the RawMaskData setter has run.
            RLEUtilities.ImportToRLES(DDS, cache_mask, stream);
            base.Write(stream);
        }
        public override byte[] RawImageData { get => DDS; set => DDS = value; }

        public override bool HasMask => true;
        public override byte[] RawMaskData
        {
            // Returns null, not an empty array, when no mask has been loaded.
            get => cache_mask?.SaveBytes();
            set
            {
                cache_mask ??= TC.CreateImage();
                cache_mask.LoadBytes(value);
                IsChanged = true;
            }
        }


        public override IBitmap Bitmap
        {
            get
            {
                return TC.DDS.DecompressImage(DDS, false);
            }
        }

        /// <summary>
        /// Returns the cached bitmap itself, so Dispose also disposes the object that callers
        /// received here.
        /// </summary>
        public override IBitmap MaskBitmap => cache_mask;
        private IBitmap cache_mask;
        public static uint Type = 3129306232u;
    }
}
