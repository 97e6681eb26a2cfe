/*
 * Exposes a packed ModelFlagsEnum value as one bool property per named flag, plus the raw uint
 * Value. Each bool getter tests its flag with HasFlag. Each setter returns early when the flag
 * already has the requested state; otherwise it updates the stored set through FlagSet and raises
 * a notification under its own name. Every property reads and writes the single flags field, so
 * all of them always describe the same state.
 */
using SolneNia.Data.IO.Util;
using System;

namespace SolneNia.Data.IO.Core.Geometry
{
  public class ModelFlags : DataObject
  {
    /// <summary>
    /// The only state; every property below is a view onto it.
    /// </summary>
    private ModelFlagsEnum flags;
    public bool UsesInstancedShader
    {
      // True when every bit of the named flag is set in the stored value, as Enum.HasFlag defines
      // it.
      get => this.flags.HasFlag(ModelFlagsEnum.UsesInstancedShader);
      set
      {
        // Returning early on unchanged values keeps listeners from seeing notifications for
        // assignments that change nothing.
        if (this.UsesInstancedShader == value)
          return;
        // FlagSet returns the whole set with only this bit set or cleared, which is stored
        // back without touching the other flags.
        this.flags = this.flags.FlagSet<ModelFlagsEnum>(ModelFlagsEnum.UsesInstancedShader, value);
        // Only this property's name is raised; listeners bound to Value are not told that the raw
        // number changed.
        this.OnPropertyChanged(nameof (UsesInstancedShader));
      }
    }

    public bool VerticalScaling
    {
      get => this.flags.HasFlag(ModelFlagsEnum.VerticalScaling);
      set
      {
        if (this.VerticalScaling == value)
          return;
        this.flags = this.flags.FlagSet<ModelFlagsEnum>(ModelFlagsEnum.VerticalScaling, value);
        this.OnPropertyChanged(nameof (VerticalScaling));
      }
    }

    public bool RequiresProceduralLightMap
    {
      get => this.flags.HasFlag(ModelFlagsEnum.RequiresProceduralLightMap);
      set
      {
        if (this.RequiresProceduralLightMap == value)
          return;
        this.flags = this.flags.FlagSet<ModelFlagsEnum>(ModelFlagsEnum.RequiresProceduralLightMap, value);
        this.OnPropertyChanged(nameof (RequiresProceduralLightMap));
      }
    }

    public bool UsesTreeInstanceShader
    {
      get => this.flags.HasFlag(ModelFlagsEnum.UsesTreeInstanceShader);
      set
      {
        if (this.UsesTreeInstanceShader == value)
          return;
        this.flags = this.flags.FlagSet<ModelFlagsEnum>(ModelFlagsEnum.UsesTreeInstanceShader, value);
        this.OnPropertyChanged(nameof (UsesTreeInstanceShader));
      }
    }

    public bool HorizontalScaling
    {
      get => this.flags.HasFlag(ModelFlagsEnum.HorizontalScaling);
      set
      {
        if (this.HorizontalScaling == value)
          return;
        this.flags = this.flags.FlagSet<ModelFlagsEnum>(ModelFlagsEnum.HorizontalScaling, value);
        this.OnPropertyChanged(nameof (HorizontalScaling));
      }
    }

    public bool IsPortal
    {
      get => this.flags.HasFlag(ModelFlagsEnum.IsPortal);
      set
      {
        if (this.IsPortal == value)
          return;
        this.flags = this.flags.FlagSet<ModelFlagsEnum>(ModelFlagsEnum.IsPortal, value);
        this.OnPropertyChanged(nameof (IsPortal));
      }
    }

    public bool UsesCounterCutout
    {
      get => this.flags.HasFlag(ModelFlagsEnum.UsesCounterCutout);
      set
      {
        if (this.UsesCounterCutout == value)
          return;
        this.flags = this.flags.FlagSet<ModelFlagsEnum>(ModelFlagsEnum.UsesCounterCutout, value);
        this.OnPropertyChanged(nameof (UsesCounterCutout));
      }
    }

    public bool ShareTerrainLightmap
    {
      get => this.flags.HasFlag(ModelFlagsEnum.ShareTerrainLightmap);
      set
      {
        if (this.ShareTerrainLightmap == value)
          return;
        this.flags = this.flags.FlagSet<ModelFlagsEnum>(ModelFlagsEnum.ShareTerrainLightmap, value);
        this.OnPropertyChanged(nameof (ShareTerrainLightmap));
      }
    }

    public bool UsesWallLightMap
    {
      get => this.flags.HasFlag(ModelFlagsEnum.UsesWallLightMap);
      set
      {
        if (this.UsesWallLightMap == value)
          return;
        this.flags = this.flags.FlagSet<ModelFlagsEnum>(ModelFlagsEnum.UsesWallLightMap, value);
        this.OnPropertyChanged(nameof (UsesWallLightMap));
      }
    }

    public bool UsesCutout
    {
      get => this.flags.HasFlag(ModelFlagsEnum.UsesCutout);
      set
      {
        if (this.UsesCutout == value)
          return;
        this.flags = this.flags.FlagSet<ModelFlagsEnum>(ModelFlagsEnum.UsesCutout, value);
        this.OnPropertyChanged(nameof (UsesCutout));
      }
    }

    /// <summary>
    /// InstanceWithFullTransform and the other bool properties follow the same get, compare, set
    /// and notify steps as UsesInstancedShader.
    /// </summary>
    public bool InstanceWithFullTransform
    {
      get => this.flags.HasFlag(ModelFlagsEnum.InstanceWithFullTransform);
      set
      {
        if (this.InstanceWithFullTransform == value)
          return;
        this.flags = this.flags.FlagSet<ModelFlagsEnum>(ModelFlagsEnum.InstanceWithFullTransform, value);
        this.OnPropertyChanged(nameof (InstanceWithFullTransform));
      }
    }

    /// <summary>
    /// Reading casts the whole flag set to uint; writing replaces every flag in one step.
    /// </summary>
    public uint Value
    {
      get => (uint) this.flags;
      set
      {
        if (this.Value == value)
          return;
        // Any uint is cast straight to the enum, with no check that its bits match named flags.
        this.flags = (ModelFlagsEnum) value;
        // Raised under Value only, so bindings to the individual bool properties are not refreshed
        // by this setter.
        this.OnPropertyChanged(nameof (Value));
      }
    }
  }
}
