using SolneNia.ViewModels;

namespace SolneNia
{
    /// <summary>
    /// A Mac controller that lists game clips in a table and keeps the one picked; the clip
    /// table's source and delegate read and set these.
    /// </summary>
    public interface IClipPickerViewController
    {
        AnimationItem[] Items { get; }
        AnimationItem SelectedClip { get; set; }
    }
}
