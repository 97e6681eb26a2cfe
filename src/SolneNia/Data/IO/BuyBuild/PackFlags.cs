/*
 * Exposes one pack flags byte as eight bool properties with change tracking for the view model
 * layer. Value holds the raw byte. Each bool setter rewrites its bit through FlagSet, raises
 * PropertyChanged for Value and for itself, and sets IsChanged. Only HidePackIcon is left visible
 * in a property grid; the seven unnamed bits are hidden by Browsable(false).
 */
using System;
using System.ComponentModel;
using SolneNia.ViewModels;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
  public class PackFlags : ViewModelBase
  {
    /// <summary>
    /// The masks cover all eight bits of the byte, so a raw value like 0x81 reads as HidePackIcon
    /// and U8 both true.
    /// </summary>
    [Flags]
    private enum FlagValue : byte
    {
      HidePackIcon = 1,
      U2 = 2,
      U3 = 4,
      U4 = 8,
      U5 = 0x10,
      U6 = 0x20,
      U7 = 0x40,
      U8 = 0x80
    }

    private FlagValue val;

    /// <summary>
    /// The field is set directly, so a freshly built instance does not count as changed. The
    /// default of 0 leaves every flag false.
    /// </summary>
    public PackFlags(byte value = 0)
    {
      val = (FlagValue)value;
    }

    public byte Value
    {
      get => (byte)val;
      set
      {
        // Equal values return early, so no change event fires and IsChanged is not set. Only Value
        // is announced here, not the individual flag properties.
        if (Value == value) return;

        val = (FlagValue)value;
        IsChanged = true;
        OnPropertyChanged(nameof(Value));
      }
    }

    [Browsable(false)]
    public bool U8
    {
      get => val.HasFlag(FlagValue.U8);
      set
      {
        // The early return keeps a repeated assignment from marking the object changed. When the
        // bit does flip, both Value and this property are announced because they read the same
        // field.
        if (U8 == value) return;

        val = val.FlagSet(FlagValue.U8, value);
        OnPropertyChanged(nameof(Value));
        IsChanged = true;
        OnPropertyChanged(nameof(U8));
      }
    }

    public bool HidePackIcon
    {
      get => val.HasFlag(FlagValue.HidePackIcon);
      set
      {
        if (HidePackIcon == value) return;

        val = val.FlagSet(FlagValue.HidePackIcon, value);
        OnPropertyChanged(nameof(Value));
        IsChanged = true;
        OnPropertyChanged(nameof(HidePackIcon));
      }
    }

    [Browsable(false)]
    public bool U2
    {
      get => val.HasFlag(FlagValue.U2);
      set
      {
        if (U2 == value) return;

        val = val.FlagSet(FlagValue.U2, value);
        OnPropertyChanged(nameof(Value));
        IsChanged = true;
        OnPropertyChanged(nameof(U2));
      }
    }

    [Browsable(false)]
    public bool U3
    {
      get => val.HasFlag(FlagValue.U3);
      set
      {
        if (U3 == value) return;

        val = val.FlagSet(FlagValue.U3, value);
        OnPropertyChanged(nameof(Value));
        IsChanged = true;
        OnPropertyChanged(nameof(U3));
      }
    }

    [Browsable(false)]
    public bool U4
    {
      get => val.HasFlag(FlagValue.U4);
      set
      {
        if (U4 == value) return;

        val = val.FlagSet(FlagValue.U4, value);
        OnPropertyChanged(nameof(Value));
        IsChanged = true;
        OnPropertyChanged(nameof(U4));
      }
    }

    [Browsable(false)]
    public bool U5
    {
      get => val.HasFlag(FlagValue.U5);
      set
      {
        if (U5 == value) return;

        val = val.FlagSet(FlagValue.U5, value);
        OnPropertyChanged(nameof(Value));
        IsChanged = true;
        OnPropertyChanged(nameof(U5));
      }
    }

    [Browsable(false)]
    public bool U6
    {
      get => val.HasFlag(FlagValue.U6);
      set
      {
        if (U6 == value) return;

        val = val.FlagSet(FlagValue.U6, value);
        OnPropertyChanged(nameof(Value));
        IsChanged = true;
        OnPropertyChanged(nameof(U6));
      }
    }

    [Browsable(false)]
    public bool U7
    {
      get => val.HasFlag(FlagValue.U7);
      set
      {
        if (U7 == value) return;

        val = val.FlagSet(FlagValue.U7, value);
        OnPropertyChanged(nameof(Value));
        IsChanged = true;
        OnPropertyChanged(nameof(U7));
      }
    }

    public override string ToString()
    {
      return $"Value: {Value}, ShowIcon: {HidePackIcon}";
    }
  }
}
