namespace SolneNia.ViewModels
{
    /// <summary>
    /// Draws one object mesh in the preview, in the geometry state State.
    /// </summary>
    public interface IMeshRenderer
    {
        uint? State { get; set; }

        /// <summary>
        /// What the preview scene shows for the mesh.
        /// </summary>
        object Render { get; }

        void RefreshMesh();
        void RefreshTexture();
    }
}
