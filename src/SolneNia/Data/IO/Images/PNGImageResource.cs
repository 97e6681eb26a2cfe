namespace SolneNia.Data.IO.Images
{
    using SolneNia.Data.IO.Core;

    /// <summary>
    /// PNG image
    /// Resource type: <see cref="Type"/> = 0x2F7D0004
    /// </summary>
    public class PNGImageResource : Sims4Image
    {
        /// <summary>
        /// PNG image
        /// </summary>
        public static uint Type = 0x2F7D0004;

        /// <inheritdoc/>
        public PNGImageResource()
            : base(Type)
        {
        }

        /// <inheritdoc/>
        public PNGImageResource(IResourceKey key)
            : base(key)
        {
        }

        /// <inheritdoc/>
        public override string Extension => "png";

        /// <inheritdoc/>
        public override byte[] RawImageData
        {
            // The stored bytes are returned unchanged. 0x2F7D0004 is the same value
            // DSTImageResource lists as TuningType.
            get => Data;
        }
    }
}
