/*
 * Adds a radius and an angle to a slot; each setter ignores an equal value, and otherwise marks
 * the slot changed and notifies that property.
 */
namespace SolneNia.Data.IO.BuyBuild.Slots;
public class ConeSlot : Slot
{
    private float radius;
    private float angle;

    public float Radius {
        get => radius;
        set
        {
            if (radius == value)
                return;
            radius = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Radius));
        }
    }

    public float Angle {
        get => angle;
        set
        {
            if (angle == value)
                return;
            angle = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Angle));
        }
    }
}
