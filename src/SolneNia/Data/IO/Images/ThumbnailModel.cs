/*
 * Pairs a model key with a four-float position, which the constructor allocates as all zeros.
 */
namespace SolneNia.Data.IO.Images
{
    public class ThumbnailModel
    {
        public ThumbnailModel()
        {
            Position = new float[4];
        }

        public float[] Position { get; set; }

        public ulong ModelKey { get; set; }
    }
}
