/*
 * Extends a slot with container data: a size byte, a 64-bit slot type set, a direction-lock byte,
 * a legacy bone hash and two flag bytes. Each setter skips an equal value, and otherwise marks the
 * slot changed and raises notifications, including for derived properties that read the same
 * field. SlotTypeSetName and LegacyName are views over SlotTypeSet and LegacyHash, so each view
 * changes whenever its backing field does. The explicit IBoneSlot.Name lets callers set the slot
 * name as a string, which is stored only as its hash.
 */
using System;
using SolneNia.Data.IO.Animation;

namespace SolneNia.Data.IO.BuyBuild.Slots;
public class ContainerSlot : Slot, IBoneSlot
{
    private byte containerSize;
    private ulong slotTypeSet;
    private byte slotDirectionLocked;
    private uint legacyHash;
    private byte unknownFlag;
    private byte unknownFlag2;

    public byte ContainerSize {
        get => containerSize;
        set
        {
            if (containerSize == value)
                return;
            containerSize = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ContainerSize));
        }
    }

    public ulong SlotTypeSet {
        get => slotTypeSet;
        set
        {
            if (slotTypeSet == value)
                return;
            slotTypeSet = value;
            IsChanged = true;
            // SlotTypeSetName casts this field, so listeners bound to the enum view are refreshed
            // as well.
            OnPropertyChanged(nameof(SlotTypeSetName));
            OnPropertyChanged(nameof(SlotTypeSet));
        }
    }

    public byte SlotDirectionLocked {
        get => slotDirectionLocked;
        set
        {
            if (slotDirectionLocked == value)
                return;
            slotDirectionLocked = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SlotDirectionLocked));
        }
    }

    public uint LegacyHash {
        get => legacyHash;
        set
        {
            if (legacyHash == value)
                return;
            legacyHash = value;
            IsChanged = true;
            OnPropertyChanged(nameof(LegacyName));
            OnPropertyChanged(nameof(LegacyHash));
        }
    }

    public SlotTypeSets SlotTypeSetName {
        get => (SlotTypeSets)SlotTypeSet;
        set
        {
            if (SlotTypeSetName == value)
                return;

            // Writing through SlotTypeSet reuses its equality check and notifications; the enum is
            // stored as its underlying numeric value.
            SlotTypeSet = (ulong)value;
            IsChanged = true;
            OnPropertyChanged(nameof(SlotTypeSetName));
        }
    }

    public string LegacyName => RigResource.LookupBone(LegacyHash);

    public override string ToString()
    {
        return $"{base.ToString()} Container Size: {ContainerSize}";
    }

    string IBoneSlot.Name { 
        get => Name;
        set
        {
            if (String.Equals(Name, value, StringComparison.Ordinal))
                return;

            // Only the 32-bit hash of the name is kept, and reading Name back looks that hash up
            // through RigResource.LookupBone.
            NameHash = SolneNia.Data.Util.FNV.Hash32(value);
            IsChanged = true;
            OnPropertyChanged($"{nameof(IBoneSlot.Name)}");
        }
    }

    public byte UnknownFlag {
        get => unknownFlag;
        set
        {
            if (unknownFlag == value)
                return;
            unknownFlag = value;
            IsChanged = true;
            OnPropertyChanged(nameof(UnknownFlag));
        }
    }

    public byte UnknownFlag2 {
        get => unknownFlag2;
        set
        {
            if (unknownFlag2 == value)
                return;
            unknownFlag2 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(UnknownFlag2));
        }
    }
}
