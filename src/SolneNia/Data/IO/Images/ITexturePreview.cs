using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

/// <summary>
/// Represents resource that provides linked 2D texture for viewing.
/// </summary>
public interface ITexturePreview
{
    /// <summary>
    /// Gets resource key of texture that provides texture preview or <see langword="null"/> when not supported.
    /// </summary>
    IResourceKey? PreviewTexture { get; }
}
