/*
 * Wraps a 32-bit object function bitmask so that each known category bit can be read or changed as
 * a bool, for example in a property grid. The constructor or Value takes the raw number, each bool
 * property tests or rewrites its bit in the private _flag, and Value hands the combined number
 * back.
 */
using System;
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild
{
  [ExpandableObject]
  public class ObjectFunctionFlags
  {
    /// <summary>
    /// Each named member is a single-bit mask. Bits with no name, such as 1, 16 or 1024, still
    /// survive in _flag because the casts keep the whole uint.
    /// </summary>
    [Flags]
    private enum FlagValue : uint
    {
      Appliances = 2,
      Electronics = 4,
      Entertainment = 8,
      Lights = 0x20,
      Plumbing = 64,
      Decorative = 128,
      Kids = 256,
      Storage = 512,
      Comfort = 2048,
      Surfaces = 4096,
      Vehicle = 4096,
      Rugs = 0x4000,
      /// <summary>
      /// This is the top bit of the uint. The enum's uint base type is what lets this value be
      /// declared and cast without overflow.
      /// </summary>
      Build = 0x80000000
    }

    private FlagValue _flag;

    public ObjectFunctionFlags(uint flags)
    {
      _flag = (FlagValue)flags;
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public uint Value
    {
      get => (uint)_flag;
      set => _flag = (FlagValue)value;
    }

    public bool Build
    {
      // HasFlag is true when every bit of the mask is set in _flag. For a raw value of 0x80000002,
      // both Build and Appliances read true.
      get => _flag.HasFlag(FlagValue.Build);
      // FlagSet sets or clears only the given bit and leaves the others as they were; it returns
      // a FlagValue.
      set => _flag = _flag.FlagSet(FlagValue.Build, value);
    }

    public bool Rugs
    {
      get => _flag.HasFlag(FlagValue.Rugs);
      set => _flag = _flag.FlagSet(FlagValue.Rugs, value);
    }

    public bool Surfaces
    {
      get => _flag.HasFlag(FlagValue.Surfaces);
      set => _flag = _flag.FlagSet(FlagValue.Surfaces, value);
    }

    public bool Comfort
    {
      get => _flag.HasFlag(FlagValue.Comfort);
      set => _flag = _flag.FlagSet(FlagValue.Comfort, value);
    }

    public bool Storage
    {
      get => _flag.HasFlag(FlagValue.Storage);
      set => _flag = _flag.FlagSet(FlagValue.Storage, value);
    }

    public bool Kids
    {
      get => _flag.HasFlag(FlagValue.Kids);
      set => _flag = _flag.FlagSet(FlagValue.Kids, value);
    }

    public bool Decorative
    {
      get => _flag.HasFlag(FlagValue.Decorative);
      set => _flag = _flag.FlagSet(FlagValue.Decorative, value);
    }

    public bool Plumbing
    {
      get => _flag.HasFlag(FlagValue.Plumbing);
      set => _flag = _flag.FlagSet(FlagValue.Plumbing, value);
    }

    public bool Lights
    {
      get => _flag.HasFlag(FlagValue.Lights);
      set => _flag = _flag.FlagSet(FlagValue.Lights, value);
    }

    public bool Entertainment
    {
      get => _flag.HasFlag(FlagValue.Entertainment);
      set => _flag = _flag.FlagSet(FlagValue.Entertainment, value);
    }

    public bool Vehicle
    {
      get => _flag.HasFlag(FlagValue.Surfaces);
      set => _flag = _flag.FlagSet(FlagValue.Surfaces, value);
    }

    public bool Electronics
    {
      get => _flag.HasFlag(FlagValue.Electronics);
      set => _flag = _flag.FlagSet(FlagValue.Electronics, value);
    }

    public bool Appliances
    {
      get => _flag.HasFlag(FlagValue.Appliances);
      set => _flag = _flag.FlagSet(FlagValue.Appliances, value);
    }

    /// <summary>
    /// The type name is shown instead of the number, so an expanded grid row gets a fixed caption.
    /// </summary>
    public override string ToString()
    {
      return GetType().Name;
    }
  }
}
