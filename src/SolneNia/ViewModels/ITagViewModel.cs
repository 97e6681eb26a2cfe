using System.ComponentModel;
using SolneNia.Data.IO.Tags;

namespace SolneNia.ViewModels;

/// <summary>
/// One tag of a tag editor: its value, its label and whether the selected swatch carries it.
/// </summary>
public interface ITagViewModel : INotifyPropertyChanged
{
    TagValue Value { get; }

    string LocalizedName { get; }

    bool IsChecked { get; set; }
}
