using SolneNia.ViewModels;

namespace SolneNia
{
    /// <summary>
    /// A sheet that lists clips in a table and takes the clip of the selected row.
    /// </summary>
    public interface IClipPickerViewController
    {
        AnimationItem[] Items { get; }

        AnimationItem SelectedClip { set; }
    }
}
