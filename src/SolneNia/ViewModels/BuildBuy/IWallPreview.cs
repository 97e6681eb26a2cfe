namespace SolneNia.ViewModels.BuildBuy
{
    /// <summary>
    /// Draws a wall swatch in the preview.
    /// </summary>
    public interface IWallPreview
    {
        /// <summary>
        /// What the preview scene shows.
        /// </summary>
        object Render { get; }

        void RenderWall(WallSwatchContent swatch);
    }
}
