/*
 * Wraps a 32-bit placement bitmask typed as ObjectFlagsEnum and shows each placement rule as a
 * bool property, expandable in an Xceed property grid. The uint from the constructor is cast into
 * _flag. Every bool property tests one enum member with HasFlag and writes back FlagSet's result,
 * and Value returns the current bits as a uint. Unlike PackFlags, nothing here sets IsChanged or
 * raises change notifications, so edits are only seen by reading Value again.
 */
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild
{
  /// <summary>
  /// ExpandableObject lets the Xceed PropertyGrid open this object into its own rows rather than
  /// showing only ToString.
  /// </summary>
  [ExpandableObject]
  public class PlacementFlags
  {
    private ObjectFlagsEnum _flag;

    /// <summary>
    /// Any uint is accepted. Bits with no ObjectFlagsEnum member remain in _flag and come back out
    /// of Value unchanged, so such bits read false on every property yet still keep Value nonzero.
    /// </summary>
    public PlacementFlags(uint flags)
    {
      _flag = (ObjectFlagsEnum)flags;
    }

    /// <summary>
    /// This property is read-only: the raw bits can only be changed through the bool properties, so
    /// Value is how edits made there leave this object.
    /// </summary>
    public uint Value
    {
      get => (uint)_flag;
    }

    public bool AdjustHeightOnWall
    {
      // HasFlag tests that all bits of the member are set, so for a one-bit member the result is
      // simply whether that bit is on.
      get => _flag.HasFlag(ObjectFlagsEnum.AdjustHeightOnWall);
      // Setting true and then false returns _flag to its earlier bits if the member's bits were
      // clear to begin with. Bits of other members are not touched.
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.AdjustHeightOnWall, value);
    }

    public bool Ceiling
    {
      get => _flag.HasFlag(ObjectFlagsEnum.Ceiling);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.Ceiling, value);
    }

    public bool Roof
    {
      get => _flag.HasFlag(ObjectFlagsEnum.Roof);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.Roof, value);
    }

    public bool RequiresFence
    {
      get => _flag.HasFlag(ObjectFlagsEnum.RequiresFence);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.RequiresFence, value);
    }

    public bool ShowObjectIfWallDown
    {
      get => _flag.HasFlag(ObjectFlagsEnum.ShowObjectIfWallDown);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.ShowObjectIfWallDown, value);
    }

    public bool AllowedOnSlope
    {
      get => _flag.HasFlag(ObjectFlagsEnum.AllowedOnSlope);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.AllowedOnSlope, value);
    }

    public bool RepeatPlacement
    {
      get => _flag.HasFlag(ObjectFlagsEnum.RepeatPlacement);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.RepeatPlacement, value);
    }

    public bool NonAbandonable
    {
      get => _flag.HasFlag(ObjectFlagsEnum.NonAbandonable);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.NonAbandonable, value);
    }

    public bool RequiresTerrain
    {
      get => _flag.HasFlag(ObjectFlagsEnum.RequiresTerrain);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.RequiresTerrain, value);
    }

    public bool EncourageOutdoor
    {
      get => _flag.HasFlag(ObjectFlagsEnum.EncourageOutdoor);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.EncourageOutdoor, value);
    }

    public bool NonDeletableByUser
    {
      get => _flag.HasFlag(ObjectFlagsEnum.NonDeletableByUser);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.NonDeletableByUser, value);
    }

    public bool RequiresWaterSurface
    {
      get => _flag.HasFlag(ObjectFlagsEnum.RequiresWaterSurface);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.RequiresWaterSurface, value);
    }
    public bool AllowedInFountain
    {
      get => _flag.HasFlag(ObjectFlagsEnum.AllowedInFountain);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.AllowedInFountain, value);
    }

    public bool NonInventoryableByUser
    {
      get => _flag.HasFlag(ObjectFlagsEnum.NonInventoryableByUser);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.NonInventoryableByUser, value);
    }

    public bool NotBlueprintable
    {
      get => _flag.HasFlag(ObjectFlagsEnum.NotBlueprintable);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.NotBlueprintable, value);
    }

    public bool IsHuman
    {
      get => _flag.HasFlag(ObjectFlagsEnum.IsHuman);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.IsHuman, value);
    }

    public bool AllowedInPool
    {
      get => _flag.HasFlag(ObjectFlagsEnum.AllowedInPool);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.AllowedInPool, value);
    }

    public bool OnWallTop
    {
      get => _flag.HasFlag(ObjectFlagsEnum.OnWallTop);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.OnWallTop, value);
    }

    public bool EdgeAgainstWall
    {
      get => _flag.HasFlag(ObjectFlagsEnum.EdgeAgainstWall);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.EdgeAgainstWall, value);
    }

    public bool CenterOnWall
    {
      get => _flag.HasFlag(ObjectFlagsEnum.CenterOnWall);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.CenterOnWall, value);
    }

    public bool Diagonal
    {
      get => _flag.HasFlag(ObjectFlagsEnum.Diagonal);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.Diagonal, value);
    }

    public bool SlottedToFence
    {
      get => _flag.HasFlag(ObjectFlagsEnum.SlottedToFence);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.SlottedToFence, value);
    }

    public bool RequiresSlot
    {
      get => _flag.HasFlag(ObjectFlagsEnum.RequiresSlot);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.RequiresSlot, value);
    }

    public bool ImmovableByUser
    {
      get => _flag.HasFlag(ObjectFlagsEnum.ImmovableByUser);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.ImmovableByUser, value);
    }

    public bool NonDeleteable
    {
      get => _flag.HasFlag(ObjectFlagsEnum.NonDeleteable);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.NonDeleteable, value);
    }
    public bool NonInventoryable
    {
      get => _flag.HasFlag(ObjectFlagsEnum.NonInventoryable);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.NonInventoryable, value);
    }

    public bool EncourageIndoor
    {
      get => _flag.HasFlag(ObjectFlagsEnum.EncourageIndoor);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.EncourageIndoor, value);
    }
    public bool GroundedAgainstWall
    {
      get => _flag.HasFlag(ObjectFlagsEnum.GroundedAgainstWall);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.GroundedAgainstWall, value);
    }

    public bool AllowedOnWaterSurface
    {
      get => _flag.HasFlag(ObjectFlagsEnum.AllowedOnWaterSurface);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.AllowedOnWaterSurface, value);
    }

    /// <summary>
    /// Like the others, this setter replaces _flag wholesale with FlagSet's return value, so _flag
    /// is the only state and there is no separate cache to keep in step.
    /// </summary>
    public bool ForceDesignable
    {
      get => _flag.HasFlag(ObjectFlagsEnum.ForceDesignable);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.ForceDesignable, value);
    }

    public bool AlwaysBlueprintable
    {
      get => _flag.HasFlag(ObjectFlagsEnum.AlwaysBlueprintable);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.AlwaysBlueprintable, value);
    }

    public bool WallOptional
    {
      get => _flag.HasFlag(ObjectFlagsEnum.WallOptional);
      set => _flag = _flag.FlagSet(ObjectFlagsEnum.WallOptional, value);
    }

    /// <summary>
    /// Returns the class name, so the collapsed grid row shows a fixed caption instead of the raw
    /// number.
    /// </summary>
    public override string ToString()
    {
      return GetType().Name;
    }
  }
}
