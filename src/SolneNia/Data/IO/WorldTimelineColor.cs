/*
 * Models a versioned binary record of time-keyed lighting curves and loads it from or saves it to
 * a stream. WorldTimelineColor holds many keyframe lists plus a few scalar times and IDs. Read and
 * Write walk them in one fixed order through BinaryStreamWrapper, and ReadList and WriteList
 * handle each list as a count followed by five floats per keyframe. Fields after the stars times
 * exist only for higher versions, so Read takes Version first to decide how much to consume, and
 * Write uses the current Version to decide how much to emit. Every setter skips unchanged values
 * and otherwise sets IsChanged and raises a change notification. WorldTimelineColorData does the
 * same per channel and also exposes its four channels as one Color.
 */
using Color = SolneNia.Data.IO.Core.Geometry.Color;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
  /// <summary>
  /// Read fills the existing keyframe lists in place, so every list property must hold a non-null
  /// list before Read or Write runs. The constructor and field initializers provide those lists;
  /// replacing one with null makes the next Read or Write throw.
  /// </summary>
  public class WorldTimelineColor : Serializable, IVersionResource
  {
    /// <summary>
    /// Format version of the record. Read and Write compare it against 14, 15 and 16 to decide
    /// whether the trailing fields are present.
    /// </summary>
    private uint version;

    private List<WorldTimelineColorData> ambientColors;
    private List<WorldTimelineColorData> directionalColors;
    private List<WorldTimelineColorData> shadowColors;
    private List<WorldTimelineColorData> skyHorizonColors;
    private List<WorldTimelineColorData> fogStartRange;
    private List<WorldTimelineColorData> fogEndRange;
    private List<WorldTimelineColorData> skyHorizonDarkColors;
    private List<WorldTimelineColorData> skyLightColors;
    private List<WorldTimelineColorData> skyDarkColors;
    private List<WorldTimelineColorData> sunColors;
    private List<WorldTimelineColorData> haloColors;
    private List<WorldTimelineColorData> sunDarkCloudColors;
    private List<WorldTimelineColorData> sunLightCloudColors;
    private List<WorldTimelineColorData> horizonDarkCloudColors;
    private List<WorldTimelineColorData> horizonLightCloudColors;
    private List<WorldTimelineColorData> cloudShadowCloudColors;
    /// <summary>
    /// A single unsigned scalar stored in the stream between the cloud-shadow list and the bloom
    /// lists, not a keyframe list.
    /// </summary>
    private uint pointOfInterestID;
    private List<WorldTimelineColorData> bloomThresholds;
    private List<WorldTimelineColorData> bloomIntensities;
    /// <summary>
    /// Scalar times stored directly after the bloom lists. Unlike the lists, they carry no
    /// per-keyframe time.
    /// </summary>
    private float sunriseTime;
    private float sunsetTime;
    private List<WorldTimelineColorData> denseFogColors;
    private List<WorldTimelineColorData> denseFogStartRange;
    private List<WorldTimelineColorData> denseFogEndRange;
    private List<WorldTimelineColorData> moonRadiusMultipliers;
    private List<WorldTimelineColorData> sunRadiusMultipliers;
    private float starsAppearTime;
    private float starsDisappearTime;
    /// <summary>
    /// Stored as one byte and read or written only when Version is at least 14. Below that, Read
    /// leaves it with whatever value it already held.
    /// </summary>
    private byte remapTimeline;
    /// <summary>
    /// U1 is serialized from version 15, and U2 with U3 from version 16. U2 and U3 get their lists
    /// from these initializers, while U1 is created in the constructor like the other lists.
    /// </summary>
    private List<WorldTimelineColorData> u1;
    private List<WorldTimelineColorData> u2 = new List<WorldTimelineColorData>();
    private List<WorldTimelineColorData> u3 = new List<WorldTimelineColorData>();

    /// <summary>
    /// Owning resource given to the constructor; null when the parameterless constructor is used.
    /// </summary>
    private WorldTimelineColorResource parent;

    public WorldTimelineColor() : this(null)
    {

    }

    public WorldTimelineColor(WorldTimelineColorResource parent)
    {
      this.parent = parent;

      // Each list is assigned through its property rather than its field. Because the field starts
      // null, every assignment passes the setter's check, sets IsChanged to true and raises a
      // notification during construction.
      this.AmbientColors = new List<WorldTimelineColorData>();
      this.DirectionalColors = new List<WorldTimelineColorData>();
      this.ShadowColors = new List<WorldTimelineColorData>();
      this.SkyHorizonColors = new List<WorldTimelineColorData>();
      this.FogStartRange = new List<WorldTimelineColorData>();
      this.FogEndRange = new List<WorldTimelineColorData>();
      this.SkyHorizonDarkColors = new List<WorldTimelineColorData>();
      this.SkyLightColors = new List<WorldTimelineColorData>();
      this.SkyDarkColors = new List<WorldTimelineColorData>();
      this.SunColors = new List<WorldTimelineColorData>();
      this.HaloColors = new List<WorldTimelineColorData>();
      this.SunDarkCloudColors = new List<WorldTimelineColorData>();
      this.SunLightCloudColors = new List<WorldTimelineColorData>();
      this.HorizonDarkCloudColors = new List<WorldTimelineColorData>();
      this.HorizonLightCloudColors = new List<WorldTimelineColorData>();
      this.CloudShadowCloudColors = new List<WorldTimelineColorData>();
      this.BloomThresholds = new List<WorldTimelineColorData>();
      this.BloomIntensities = new List<WorldTimelineColorData>();
      this.DenseFogColors = new List<WorldTimelineColorData>();
      this.DenseFogStartRange = new List<WorldTimelineColorData>();
      this.DenseFogEndRange = new List<WorldTimelineColorData>();
      this.MoonRadiusMultipliers = new List<WorldTimelineColorData>();
      this.SunRadiusMultipliers = new List<WorldTimelineColorData>();
      this.U1 = new List<WorldTimelineColorData>();
    }

    public uint Version
    {
      get
      {
        return version;
      }

      // Equal values return early, so reading a stream with the version already held neither sets
      // IsChanged nor notifies. Read assigns this before any of its version checks.
      set
      {
        if (version == value)
        {
          return;
        }

        version = value;
        IsChanged = true;
        OnPropertyChanged(nameof(Version));
      }
    }

    public List<WorldTimelineColorData> AmbientColors
    {
      get
      {
        return ambientColors;
      }
      // Comparison is by reference. Assigning a different list with identical keyframes still
      // counts as a change, while adding or removing items in the current list raises nothing
      // here. Every list property below follows the same pattern.
      set
      {
        if (ambientColors == value)
        {
          return;
        }

        ambientColors = value;
        IsChanged = true;
        OnPropertyChanged(nameof(AmbientColors));
      }
    }

    public List<WorldTimelineColorData> DirectionalColors
    {
      get
      {
        return directionalColors;
      }
      set
      {
        if (directionalColors == value)
        {
          return;
        }

        directionalColors = value;
        IsChanged = true;
        OnPropertyChanged(nameof(DirectionalColors));
      }
    }

    public List<WorldTimelineColorData> ShadowColors
    {
      get
      {
        return shadowColors;
      }
      set
      {
        if (shadowColors == value)
        {
          return;
        }

        shadowColors = value;
        IsChanged = true;
        OnPropertyChanged(nameof(ShadowColors));
      }
    }

    public List<WorldTimelineColorData> SkyHorizonColors
    {
      get
      {
        return skyHorizonColors;
      }
      set
      {
        if (skyHorizonColors == value)
        {
          return;
        }

        skyHorizonColors = value;
        IsChanged = true;
        OnPropertyChanged(nameof(SkyHorizonColors));
      }
    }

    public List<WorldTimelineColorData> FogStartRange
    {
      get
      {
        return fogStartRange;
      }
      set
      {
        if (fogStartRange == value)
        {
          return;
        }

        fogStartRange = value;
        IsChanged = true;
        OnPropertyChanged(nameof(FogStartRange));
      }
    }

    public List<WorldTimelineColorData> FogEndRange
    {
      get
      {
        return fogEndRange;
      }
      set
      {
        if (fogEndRange == value)
        {
          return;
        }

        fogEndRange = value;
        IsChanged = true;
        OnPropertyChanged(nameof(FogEndRange));
      }
    }

    public List<WorldTimelineColorData> SkyHorizonDarkColors
    {
      get
      {
        return skyHorizonDarkColors;
      }
      set
      {
        if (skyHorizonDarkColors == value)
        {
          return;
        }

        skyHorizonDarkColors = value;
        IsChanged = true;
        OnPropertyChanged(nameof(SkyHorizonDarkColors));
      }
    }

    public List<WorldTimelineColorData> SkyLightColors
    {
      get
      {
        return skyLightColors;
      }
      set
      {
        if (skyLightColors == value)
        {
          return;
        }

        skyLightColors = value;
        IsChanged = true;
        OnPropertyChanged(nameof(SkyLightColors));
      }
    }

    public List<WorldTimelineColorData> SkyDarkColors
    {
      get
      {
        return skyDarkColors;
      }
      set
      {
        if (skyDarkColors == value)
        {
          return;
        }

        skyDarkColors = value;
        IsChanged = true;
        OnPropertyChanged(nameof(SkyDarkColors));
      }
    }

    public List<WorldTimelineColorData> SunColors
    {
      get
      {
        return sunColors;
      }
      set
      {
        if (sunColors == value)
        {
          return;
        }

        sunColors = value;
        IsChanged = true;
        OnPropertyChanged(nameof(SunColors));
      }
    }

    public List<WorldTimelineColorData> HaloColors
    {
      get
      {
        return haloColors;
      }
      set
      {
        if (haloColors == value)
        {
          return;
        }

        haloColors = value;
        IsChanged = true;
        OnPropertyChanged(nameof(HaloColors));
      }
    }

    public List<WorldTimelineColorData> SunDarkCloudColors
    {
      get
      {
        return sunDarkCloudColors;
      }
      set
      {
        if (sunDarkCloudColors == value)
        {
          return;
        }

        sunDarkCloudColors = value;
        IsChanged = true;
        OnPropertyChanged(nameof(SunDarkCloudColors));
      }
    }

    public List<WorldTimelineColorData> SunLightCloudColors
    {
      get
      {
        return sunLightCloudColors;
      }
      set
      {
        if (sunLightCloudColors == value)
        {
          return;
        }

        sunLightCloudColors = value;
        IsChanged = true;
        OnPropertyChanged(nameof(SunLightCloudColors));
      }
    }

    public List<WorldTimelineColorData> HorizonDarkCloudColors
    {
      get
      {
        return horizonDarkCloudColors;
      }
      set
      {
        if (horizonDarkCloudColors == value)
        {
          return;
        }

        horizonDarkCloudColors = value;
        IsChanged = true;
        OnPropertyChanged(nameof(HorizonDarkCloudColors));
      }
    }

    public List<WorldTimelineColorData> HorizonLightCloudColors
    {
      get
      {
        return horizonLightCloudColors;
      }
      set
      {
        if (horizonLightCloudColors == value)
        {
          return;
        }

        horizonLightCloudColors = value;
        IsChanged = true;
        OnPropertyChanged(nameof(HorizonLightCloudColors));
      }
    }

    public List<WorldTimelineColorData> CloudShadowCloudColors
    {
      get
      {
        return cloudShadowCloudColors;
      }
      set
      {
        if (cloudShadowCloudColors == value)
        {
          return;
        }

        cloudShadowCloudColors = value;
        IsChanged = true;
        OnPropertyChanged(nameof(CloudShadowCloudColors));
      }
    }

    public uint PointOfInterestID
    {
      get
      {
        return pointOfInterestID;
      }
      set
      {
        if (pointOfInterestID == value)
        {
          return;
        }

        pointOfInterestID = value;
        IsChanged = true;
        OnPropertyChanged(nameof(PointOfInterestID));
      }
    }

    public List<WorldTimelineColorData> BloomThresholds
    {
      get
      {
        return bloomThresholds;
      }
      set
      {
        if (bloomThresholds == value)
        {
          return;
        }

        bloomThresholds = value;
        IsChanged = true;
        OnPropertyChanged(nameof(BloomThresholds));
      }
    }

    public List<WorldTimelineColorData> BloomIntensities
    {
      get
      {
        return bloomIntensities;
      }
      set
      {
        if (bloomIntensities == value)
        {
          return;
        }

        bloomIntensities = value;
        IsChanged = true;
        OnPropertyChanged(nameof(BloomIntensities));
      }
    }

    public float SunriseTime
    {
      get
      {
        return sunriseTime;
      }
      // Float equality decides the early return, so a value of NaN never equals itself. Assigning
      // NaN therefore always sets IsChanged and notifies, even when NaN is already stored.
      set
      {
        if (sunriseTime == value)
        {
          return;
        }

        sunriseTime = value;
        IsChanged = true;
        OnPropertyChanged(nameof(SunriseTime));
      }
    }

    public float SunsetTime
    {
      get
      {
        return sunsetTime;
      }
      set
      {
        if (sunsetTime == value)
        {
          return;
        }

        sunsetTime = value;
        IsChanged = true;
        OnPropertyChanged(nameof(SunsetTime));
      }
    }

    public List<WorldTimelineColorData> DenseFogColors
    {
      get
      {
        return denseFogColors;
      }
      set
      {
        if (denseFogColors == value)
        {
          return;
        }

        denseFogColors = value;
        IsChanged = true;
        OnPropertyChanged(nameof(DenseFogColors));
      }
    }

    public List<WorldTimelineColorData> DenseFogStartRange
    {
      get
      {
        return denseFogStartRange;
      }
      set
      {
        if (denseFogStartRange == value)
        {
          return;
        }

        denseFogStartRange = value;
        IsChanged = true;
        OnPropertyChanged(nameof(DenseFogStartRange));
      }
    }

    public List<WorldTimelineColorData> DenseFogEndRange
    {
      get
      {
        return denseFogEndRange;
      }
      set
      {
        if (denseFogEndRange == value)
        {
          return;
        }

        denseFogEndRange = value;
        IsChanged = true;
        OnPropertyChanged(nameof(DenseFogEndRange));
      }
    }

    public List<WorldTimelineColorData> MoonRadiusMultipliers
    {
      get
      {
        return moonRadiusMultipliers;
      }
      set
      {
        if (moonRadiusMultipliers == value)
        {
          return;
        }

        moonRadiusMultipliers = value;
        IsChanged = true;
        OnPropertyChanged(nameof(MoonRadiusMultipliers));
      }
    }

    public List<WorldTimelineColorData> SunRadiusMultipliers
    {
      get
      {
        return sunRadiusMultipliers;
      }
      set
      {
        if (sunRadiusMultipliers == value)
        {
          return;
        }

        sunRadiusMultipliers = value;
        IsChanged = true;
        OnPropertyChanged(nameof(SunRadiusMultipliers));
      }
    }

    public float StarsAppearTime
    {
      get
      {
        return starsAppearTime;
      }
      set
      {
        if (starsAppearTime == value)
        {
          return;
        }

        starsAppearTime = value;
        IsChanged = true;
        OnPropertyChanged(nameof(StarsAppearTime));
      }
    }

    public float StarsDisappearTime
    {
      get
      {
        return starsDisappearTime;
      }
      set
      {
        if (starsDisappearTime == value)
        {
          return;
        }

        starsDisappearTime = value;
        IsChanged = true;
        OnPropertyChanged(nameof(StarsDisappearTime));
      }
    }

    public byte RemapTimeline
    {
      get
      {
        return remapTimeline;
      }
      set
      {
        if (remapTimeline == value)
        {
          return;
        }

        remapTimeline = value;
        IsChanged = true;
        OnPropertyChanged(nameof(RemapTimeline));
      }
    }

    public List<WorldTimelineColorData> U1
    {
      get
      {
        return u1;
      }
      set
      {
        if (u1 == value)
        {
          return;
        }

        u1 = value;
        IsChanged = true;
        OnPropertyChanged(nameof(U1));
      }
    }

    public List<WorldTimelineColorData> U2
    {
      get
      {
        return u2;
      }
      set
      {
        if (u2 == value)
        {
          return;
        }

        u2 = value;
        IsChanged = true;
        OnPropertyChanged(nameof(U2));
      }
    }

    public List<WorldTimelineColorData> U3
    {
      get
      {
        return u3;
      }
      set
      {
        if (u3 == value)
        {
          return;
        }

        u3 = value;
        IsChanged = true;
        OnPropertyChanged(nameof(U3));
      }
    }

    /// <summary>
    /// Refills the caller's list rather than building a new one, so the owning property keeps its
    /// instance and its setter never runs. The count is a signed 32-bit value; zero or a negative
    /// count leaves the list empty. Each keyframe consumes five floats in the order red, green,
    /// blue, alpha, time, which WriteList must match exactly.
    /// </summary>
    public void ReadList(BinaryStreamWrapper s, List<WorldTimelineColorData> list)
    {
      // Clearing first means a second Read on the same object replaces the keyframes instead of
      // appending to them.
      list.Clear();

      int count = s.ReadInt32();
      for (int x = 0; x < count; x++)
      {
        // Values go through the keyframe's setters, and a new keyframe starts at zero. Any channel
        // or time read as nonzero therefore sets that keyframe's IsChanged.
        WorldTimelineColorData data = new WorldTimelineColorData();
        data.Red = s.ReadFloat();
        data.Green = s.ReadFloat();
        data.Blue = s.ReadFloat();
        data.Alpha = s.ReadFloat();
        data.Time = s.ReadFloat();

        list.Add(data);
      }
    }

    /// <summary>
    /// Emits the list's current count, then the five floats of each keyframe in the order ReadList
    /// expects. For example, a list of two keyframes produces the count 2 followed by ten floats.
    /// Alpha is written fourth, after blue, even though the Color property takes it first.
    /// </summary>
    public void WriteList(BinaryStreamWrapper s, List<WorldTimelineColorData> list)
    {
      s.Write(list.Count);
      foreach (WorldTimelineColorData data in list)
      {
        s.Write(data.Red);
        s.Write(data.Green);
        s.Write(data.Blue);
        s.Write(data.Alpha);
        s.Write(data.Time);
      }
    }

    /// <summary>
    /// Fields are consumed strictly in stream order, so moving any call shifts every later field
    /// and misreads the rest of the record. Version is read first because the last three blocks
    /// depend on it.
    /// </summary>
    public override void Read(Stream stream)
    {
      BinaryStreamWrapper s = new BinaryStreamWrapper(stream);
      Version = s.ReadUInt32();
      ReadList(s, AmbientColors);
      ReadList(s, DirectionalColors);
      ReadList(s, ShadowColors);
      ReadList(s, SkyHorizonColors);
      ReadList(s, FogStartRange);
      ReadList(s, FogEndRange);
      ReadList(s, SkyHorizonDarkColors);
      ReadList(s, SkyLightColors);
      ReadList(s, SkyDarkColors);
      ReadList(s, SunColors);
      ReadList(s, HaloColors);
      ReadList(s, SunDarkCloudColors);
      ReadList(s, SunLightCloudColors);
      ReadList(s, HorizonDarkCloudColors);
      ReadList(s, HorizonLightCloudColors);
      ReadList(s, CloudShadowCloudColors);
      // The point-of-interest ID sits between the lists as a lone 32-bit unsigned value, with no
      // count before it.
      PointOfInterestID = s.ReadUInt32();
      ReadList(s, BloomThresholds);
      ReadList(s, BloomIntensities);
      SunriseTime = s.ReadFloat();
      SunsetTime = s.ReadFloat();
      ReadList(s, DenseFogColors);
      ReadList(s, DenseFogStartRange);
      ReadList(s, DenseFogEndRange);
      ReadList(s, MoonRadiusMultipliers);
      ReadList(s, SunRadiusMultipliers);
      StarsAppearTime = s.ReadFloat();
      StarsDisappearTime = s.ReadFloat();

      // With version 15, Read takes the remap byte and U1, then stops, leaving U2 and U3 as they
      // were. With version 13, it stops right after the stars times.
      if (Version >= 14)
      {
        RemapTimeline = s.ReadByte();
      }

      if (Version >= 15)
      {
        ReadList(s, U1);
      }

      if (Version >= 16)
      {
        ReadList(s, U2);
        ReadList(s, U3);
      }
    }

    /// <summary>
    /// Mirrors Read call for call. A field added to one method must be added at the same position
    /// in the other, or records written here will not read back correctly.
    /// </summary>
    public override void Write(Stream stream)
    {
      BinaryStreamWrapper s = new BinaryStreamWrapper(stream);
      s.Write(Version);
      WriteList(s, AmbientColors);
      WriteList(s, DirectionalColors);
      WriteList(s, ShadowColors);
      WriteList(s, SkyHorizonColors);
      WriteList(s, FogStartRange);
      WriteList(s, FogEndRange);
      WriteList(s, SkyHorizonDarkColors);
      WriteList(s, SkyLightColors);
      WriteList(s, SkyDarkColors);
      WriteList(s, SunColors);
      WriteList(s, HaloColors);
      WriteList(s, SunDarkCloudColors);
      WriteList(s, SunLightCloudColors);
      WriteList(s, HorizonDarkCloudColors);
      WriteList(s, HorizonLightCloudColors);
      WriteList(s, CloudShadowCloudColors);
      s.Write(PointOfInterestID);
      WriteList(s, BloomThresholds);
      WriteList(s, BloomIntensities);
      s.Write(SunriseTime);
      s.Write(SunsetTime);
      WriteList(s, DenseFogColors);
      WriteList(s, DenseFogStartRange);
      WriteList(s, DenseFogEndRange);
      WriteList(s, MoonRadiusMultipliers);
      WriteList(s, SunRadiusMultipliers);
      s.Write(StarsAppearTime);
      s.Write(StarsDisappearTime);

      // These gates test the current Version, not whether data is present. Lowering Version to 13
      // omits RemapTimeline, U1, U2 and U3 from the output even when they hold data; raising it to
      // 16 writes all of them, including lists that are still empty.
      if (Version >= 14)
      {
        s.Write(RemapTimeline);
      }

      if (Version >= 15)
      {
        WriteList(s, U1);
      }

      if (Version >= 16)
      {
        WriteList(s, U2);
        WriteList(s, U3);
      }
    }
  }

  /// <summary>
  /// One keyframe: four color channels and the time at which they apply, all floats.
  /// WorldTimelineColor serializes them in the order red, green, blue, alpha, time.
  /// </summary>
  public class WorldTimelineColorData : ViewModelBase
  {
    private float alpha;
    private float red;
    private float green;
    private float blue;
    private float time;

    public float Alpha
    {
      get
      {
        return alpha;
      }
      // Each channel setter raises Color before its own name. Anything bound to the combined color
      // therefore refreshes whenever a single channel changes.
      set
      {
        if (alpha == value)
        {
          return;
        }

        alpha = value;
        IsChanged = true;
        OnPropertyChanged(nameof(Color));
        OnPropertyChanged(nameof(Alpha));
      }
    }

    public float Red
    {
      get
      {
        return red;
      }
      set
      {
        if (red == value)
        {
          return;
        }

        red = value;
        IsChanged = true;
        OnPropertyChanged(nameof(Color));
        OnPropertyChanged(nameof(Red));
      }
    }

    public float Green
    {
      get
      {
        return green;
      }
      set
      {
        if (green == value)
        {
          return;
        }

        green = value;
        IsChanged = true;
        OnPropertyChanged(nameof(Color));
        OnPropertyChanged(nameof(Green));
      }
    }

    public float Blue
    {
      get
      {
        return blue;
      }
      set
      {
        if (blue == value)
        {
          return;
        }

        blue = value;
        IsChanged = true;
        OnPropertyChanged(nameof(Color));
        OnPropertyChanged(nameof(Blue));
      }
    }

    /// <summary>
    /// Builds the combined color by casting each float channel to byte, which drops any fraction,
    /// so the channels are meant to be on a 0 to 255 scale. For example, Red 200.9 reads back as
    /// 200, and a channel of 1.0 gives a component of 1, not 255.
    /// </summary>
    public Color Color
    {
      get
      {
        return Color.FromArgb((byte)Alpha, (byte)Red, (byte)Green, (byte)Blue);
      }
      set
      {
        // Compares against the color recomputed from the current channels. When it differs, each
        // channel that actually changes below raises its own Color notification, and the final
        // call raises it once more.
        if (Color == value)
        {
          return;
        }

        // Byte components become whole-number floats, so after this assignment each changed
        // channel holds an integer from 0 to 255, and any fraction it had is lost.
        Alpha = value.A;
        Red = value.R;
        Green = value.G;
        Blue = value.B;

        IsChanged = true;
        OnPropertyChanged(nameof(Color));
      }
    }

    public float Time
    {
      get
      {
        return time;
      }
      // Time does not raise Color, because it is not part of the combined color.
      set
      {
        if (time == value)
        {
          return;
        }

        time = value;

        IsChanged = true;
        OnPropertyChanged(nameof(Time));
      }
    }
  }
}
