namespace SolneNia.Data.IO.Images;

/// <summary>
/// Represents resource that provides preview image for UI.
/// </summary>
public interface IImagePreview
{
    /// <summary>
    /// Gets resource preview image or <c>null</c> when not supported.
    /// </summary>
    IBitmap? PreviewImage { get; }
}
