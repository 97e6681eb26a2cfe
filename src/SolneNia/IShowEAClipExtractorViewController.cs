using SolneNia.ViewModels.Animation;

namespace SolneNia
{
    /// <summary>
    /// A clip editor that opens the game clip extractor sheet through its segue and hands the
    /// sheet the clip list it is given.
    /// </summary>
    public interface IShowEAClipExtractorViewController
    {
        ExportEAClipView ExportEAClipView { get; set; }

        string ClipExtractorSegue { get; }
    }
}
