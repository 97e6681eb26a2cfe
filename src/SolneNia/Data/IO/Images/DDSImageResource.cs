namespace SolneNia.Data.IO.Images
{
    using SolneNia.Data.IO.Core;

    /// <summary>
    /// DDS image
    /// Resource type: <see cref="Type"/> = 0xB6C8B6A0
    /// </summary>
    public class DDSImageResource : Sims4Image
    {
        /// <summary>
        /// DDS image
        /// </summary>
        public static uint Type = 0xB6C8B6A0;

        /// <inheritdoc/>
        public DDSImageResource()
            : this(new ResourceKey(Type))
        {
        }

        /// <inheritdoc/>
        public DDSImageResource(IResourceKey key)
            : base(key)
        {
        }

        /// <inheritdoc/>
        public override string Extension => "dds";

        /// <inheritdoc/>
        public override byte[] RawImageData => Data;

        /// <inheritdoc/>
        public override IBitmap Bitmap => TC.DDS.DecompressImage(Data, false);
    }
}
