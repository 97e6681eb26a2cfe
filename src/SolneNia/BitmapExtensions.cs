namespace SolneNia
{
    public static class BitmapExtensions
    {
        /// <summary>
        /// A new bitmap with the same pixels, so the two can be changed apart.
        /// </summary>
        public static IBitmap Copy(this IBitmap bitmap)
        {
            var copy = TC.CreateImage();
            copy.LoadBytes(bitmap.SaveBytes());
            return copy;
        }
    }
}
