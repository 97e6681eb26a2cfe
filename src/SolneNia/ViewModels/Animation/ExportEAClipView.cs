using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace SolneNia.ViewModels.Animation;

/// <summary>
/// The list of game clips shown for export: a text filter over the clip names, the picked clip,
/// and the command that hands the picked clip to the export callback.
/// </summary>
public class ExportEAClipView : ViewModelBase
{
    private readonly AnimationItem[] clips;
    private string filter;
    private AnimationItem selectedClip;

    public ExportEAClipView(IExportEAClipWindow window, IEnumerable<AnimationItem> clips, Func<AnimationItem, Task> export)
    {
        this.clips = clips.ToArray();
        ExportClip = new GenericAsyncUserCommand(() => Task.FromResult(SelectedClip != null), () => export(SelectedClip));
    }

    public ICommand ExportClip { get; }

    /// <summary>
    /// Matches anywhere in the clip name, ignoring case; an empty filter lists every clip.
    /// </summary>
    public string Filter
    {
        get => filter;
        set
        {
            if (string.Equals(filter, value, StringComparison.Ordinal)) return;
            filter = value;
            OnPropertyChanged(nameof(Filter));
            OnPropertyChanged(nameof(FilteredClips));
        }
    }

    public IEnumerable<AnimationItem> FilteredClips => string.IsNullOrEmpty(Filter)
        ? clips
        : clips.Where(x => x.Name?.IndexOf(Filter, StringComparison.OrdinalIgnoreCase) >= 0);

    public AnimationItem SelectedClip
    {
        get => selectedClip;
        set
        {
            if (Equals(selectedClip, value)) return;
            selectedClip = value;
            OnPropertyChanged(nameof(SelectedClip));
        }
    }
}
