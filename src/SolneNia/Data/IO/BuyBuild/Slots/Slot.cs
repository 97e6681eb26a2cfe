/*
 * Holds the data shared by every slot kind: a name hash, a bone name hash, a 4x4 transform and a
 * position and rotation offset, each raising change notifications through the view-model base.
 * Name and BoneName are not stored; they are looked up from the hashes on each read, which is why
 * the hash setters raise them too.
 */
using System.Numerics;
using SolneNia.Data.IO.Animation;
using SolneNia.ViewModels;

namespace SolneNia.Data.IO.BuyBuild.Slots;
public class Slot : ViewModelBase
{
    private uint nameHash;
    private uint boneNameHash;
    private Matrix4x4 transform;
    private SlotOffset offset;

    public Slot()
    {
        // Starts at the identity transform and a zero offset, so IsDefault holds on the new
        // offset.
        Transform = Matrix4x4.Identity;
        Offset = new SlotOffset();
    }

    public uint NameHash {
        get => nameHash;
        set
        {
            if (nameHash == value)
                return;
            nameHash = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(NameHash));
        }
    }

    public uint BoneNameHash {
        get => boneNameHash;
        set
        {
            if (boneNameHash == value)
                return;
            boneNameHash = value;
            IsChanged = true;
            OnPropertyChanged(nameof(BoneName));
            OnPropertyChanged(nameof(BoneNameHash));
        }
    }

    public string Name => RigResource.LookupBone(NameHash);

    public string BoneName => RigResource.LookupBone(BoneNameHash);

    public Matrix4x4 Transform {
        get => transform;
        set
        {
            if (transform == value)
                return;
            transform = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Transform));
        }
    }

    public SlotOffset Offset {
        get => offset;
        set
        {
            if (Equals(offset, value))
                return;
            offset = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Offset));
        }
    }

    public override string ToString()
    {
        // Prints the translation column as X, negated Z, Y, padded to 30 characters; for example,
        // M14=1, M24=2 and M34=3 print [ 1.000, -3.000, 2.000 ].
        return $"{BoneName}: [ {Transform.M14:F3}, {-Transform.M34:F3}, {Transform.M24:F3} ]".PadRight(30, ' ');
    }
}
