using System.Numerics;
using SolneNia.ViewModels;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild.Slots;
/// <summary>
/// Lets the property grid expand the offset into its position and rotation.
/// </summary>
[ExpandableObject]
public class SlotOffset : ViewModelBase
{
    private Vector3 position;

    public SlotOffset()
    {
        position = new Vector3();
        rotation = new Vector3();
    }

    public Vector3 Position {
        get => position;
        set
        {
            if (position == value)
                return;
            position = value;
            IsChanged = true;
            // Raises IsDefault, which is computed from position and rotation.
            OnPropertyChanged("IsDefault");
            OnPropertyChanged(nameof(Position));
        }
    }

    private Vector3 rotation;

    /// <summary>
    /// True while the offset moves and turns nothing; such offsets are not written.
    /// </summary>
    public bool IsDefault => position == Vector3.Zero && rotation == Vector3.Zero;

    public Vector3 Rotation {
        get => rotation;
        set
        {
            if (rotation == value)
                return;
            rotation = value;
            IsChanged = true;
            // Raises IsDefault here too, so listeners see it after rotation edits as well as
            // position edits.
            OnPropertyChanged("IsDefault");
            OnPropertyChanged(nameof(Rotation));
        }
    }
}
