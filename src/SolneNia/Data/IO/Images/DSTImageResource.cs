/*
 * Holds texture data as a byte array and converts it on the way in and out of a stream. Read
 * passes the raw bytes through DSTUtilities.ConvertDDS with false and keeps the result in Data,
 * and Write converts Data back with true before writing. Bitmap, DisplayName and GetHeader all
 * work on the stored Data, so they see the converted form. They return null when Data is null or
 * empty.
 */
namespace SolneNia.Data.IO.Images
{
    using System.ComponentModel;
    using System.IO;
    using Gibbed.IO;
    using Gibbed.Draneto.TextureFormats;
    using Gibbed.Draneto.TextureShuffle;
    using SolneNia.Data.IO.Core;
    using DDS = Gibbed.Draneto.TextureFormats.DDS;
    using MemoryStream = System.IO.MemoryStream;

    /// <summary>
    /// Texture data
    /// Resource type: <see cref="TuningType"/> = 0x2F7D0004 or <see cref="TuningType2"/> = 0x2F7D0006 or <see cref="Type"/> = 0x00B2D882
    /// </summary>
    public class DSTImageResource : Sims4Image, IDisplayName
    {
        /// <summary>
        /// Tuning
        /// </summary>
        public static uint TuningType = 0x2F7D0004;

        /// <summary>
        /// Tuning
        /// </summary>
        public static uint TuningType2 = 0x2F7D0006;

        /// <summary>
        /// Texture data
        /// </summary>
        public static uint Type = 0x00B2D882;

        /// <inheritdoc/>
        public DSTImageResource()
            : this(new ResourceKey(Type))
        {
        }

        /// <inheritdoc/>
        public DSTImageResource(IResourceKey key)
            : base(key)
        {
        }

        /// <inheritdoc/>
        public override void Dispose()
        {
            // Base cleanup runs first, then the DDS setter clears Data; if Data is already null,
            // the setter's equality check returns early and raises no notification.
            base.Dispose();

            DDS = null;
        }

        /// <inheritdoc/>
        [Browsable(false)]
        public byte[] DDS
        {
            get => Data;
            set
            {
                // Equals compares array references, not contents, so assigning a different array
                // with identical bytes still marks the resource changed.
                if (Equals(DDS, value))
                {
                    return;
                }

                Data = value;
                OnPropertyChanged(nameof(DDS));
                IsChanged = true;
            }
        }

        /// <inheritdoc/>
        public override void Read(Stream stream)
        {
            // The buffer is sized from the full stream length, so the stream is expected to hold
            // exactly this one resource starting at its current position.
            var dst = new byte[stream.Length];
            stream.Read(dst, 0, dst.Length);

            // An empty stream leaves Data untouched rather than storing an empty converted array.
            if (dst.Length > 0)
            {
                Data = DSTUtilities.ConvertDDS(dst, false);
            }
        }

        /// <inheritdoc/>
        public override void Write(Stream stream)
        {
            // Nothing is written for null or empty Data, so an empty resource serializes to zero
            // bytes.
            if (Data != null && Data.Length > 0)
            {
                var dds = DSTUtilities.ConvertDDS(Data, true);
                stream.Write(dds, 0, dds.Length);
            }
        }

        [Browsable(false)]
        public override string Extension => "dds";

        [Browsable(false)]
        public override byte[] RawImageData => Data;

        /// <inheritdoc/>
        public override IBitmap Bitmap
        {
            get
            {
                if (Data != null && Data.Length > 0)
                {
                    return TC.DDS.DecompressImage(Data, false);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <inheritdoc/>
        public string DisplayName => Data != null && Data.Length > 0 ? Gibbed.Draneto.TextureFormats.DDS.HeaderExt.GetDesc(GetHeader()) : null;

        /// <summary>
        /// Returns DDS header
        /// </summary>
        /// <returns>DDS header</returns>
        public DDS.Header GetHeader()
        {
            var header = new DDS.Header();

            using (MemoryStream ms = new MemoryStream(Data))
            {
                // The first four bytes of Data come before the header, so they are skipped and
                // deserialization starts at offset 4 in little-endian order. Callers must ensure
                // Data is non-null, as DisplayName does.
                ms.Position += 4;
                header.Deserialize(ms, Endian.Little);
                return header;
            }
        }

        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            // DisplayName is derived from Data, so a change to Data also notifies DisplayName.
            if (propertyName == nameof(Data))
            {
                OnPropertyChanged(nameof(DisplayName));
            }
        }
    }
}
