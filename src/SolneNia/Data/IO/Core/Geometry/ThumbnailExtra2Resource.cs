/*
 * Stores a version and a fixed payload of eleven floats and three bytes behind the tag TMLT.
 * WriteData and ReadData walk the same sequence: tag, version, five floats, a byte, three floats,
 * a byte, three floats, a byte. Any reordering in one must be made in the other. Every property
 * setter compares the new value with the stored field and returns when they are equal; otherwise
 * it stores the value, sets IsChanged and raises a notification under its own name.
 */
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO.Core.Geometry
{
  public class ThumbnailExtra2Resource : LinkedResource, IVersionResource
  {
    public static uint Type = 2953939989;
    private uint _version;
    private float f01;
    private float f02;
    private float f03;
    private float f04;
    private float f05;
    private byte b1;
    private float f06;
    private float f07;
    private float f08;
    private byte b2;
    private float f09;
    private float f10;
    private float f11;
    private byte b3;

    /// <summary>
    /// No field is initialized, so a new resource holds version 0 and zero for every payload value
    /// until ReadData runs.
    /// </summary>
    public ThumbnailExtra2Resource(IResourceKey key)
      : base(key)
    {
    }

    public ThumbnailExtra2Resource()
      : this(new ResourceKey(ThumbnailExtra2Resource.Type))
    {
    }

    protected override string Tag => "TMLT";

    public override void WriteData(Stream stream, IReferenceList references)
    {
      BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
      this.WriteTag(stream);
      // Version comes first after the tag; ReadData checks it against 2 before reading any payload
      // field.
      binaryStreamWrapper.Write(this.Version);
      binaryStreamWrapper.Write(this.F01);
      binaryStreamWrapper.Write(this.F02);
      binaryStreamWrapper.Write(this.F03);
      binaryStreamWrapper.Write(this.F04);
      binaryStreamWrapper.Write(this.F05);
      // B1, B2 and B3 must stay byte-typed, so that the byte overload of Write is chosen and stays
      // paired with ReadByte in ReadData.
      binaryStreamWrapper.Write(this.B1);
      binaryStreamWrapper.Write(this.F06);
      binaryStreamWrapper.Write(this.F07);
      binaryStreamWrapper.Write(this.F08);
      binaryStreamWrapper.Write(this.B2);
      binaryStreamWrapper.Write(this.F09);
      binaryStreamWrapper.Write(this.F10);
      binaryStreamWrapper.Write(this.F11);
      binaryStreamWrapper.Write(this.B3);
    }

    public override void ReadData(Stream stream, IReferenceList references)
    {
      BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
      this.ReadTag(stream);
      // Assigned through the setter, like every field read here. Any value that differs from the
      // current one therefore sets IsChanged and raises a notification during the read.
      this.Version = binaryStreamWrapper.ReadUInt32();
      this.CheckVersion(2U);
      // Each value comes from the next position in the stream, with no names or offsets, so this
      // order must match WriteData exactly.
      this.F01 = binaryStreamWrapper.ReadFloat();
      this.F02 = binaryStreamWrapper.ReadFloat();
      this.F03 = binaryStreamWrapper.ReadFloat();
      this.F04 = binaryStreamWrapper.ReadFloat();
      this.F05 = binaryStreamWrapper.ReadFloat();
      this.B1 = binaryStreamWrapper.ReadByte();
      this.F06 = binaryStreamWrapper.ReadFloat();
      this.F07 = binaryStreamWrapper.ReadFloat();
      this.F08 = binaryStreamWrapper.ReadFloat();
      this.B2 = binaryStreamWrapper.ReadByte();
      this.F09 = binaryStreamWrapper.ReadFloat();
      this.F10 = binaryStreamWrapper.ReadFloat();
      this.F11 = binaryStreamWrapper.ReadFloat();
      this.B3 = binaryStreamWrapper.ReadByte();
    }

    /// <summary>
    /// Follows the same compare, store, mark-changed and notify steps as the payload properties
    /// below.
    /// </summary>
    public uint Version
    {
      get => this._version;
      set
      {
        if (value == this._version)
          return;
        this._version = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (Version));
      }
    }

    public float F01
    {
      get => this.f01;
      set
      {
        // Float == is false for NaN, so assigning NaN always counts as a change, even when the
        // stored value is already NaN.
        if (this.f01 == value)
          return;
        this.f01 = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (F01));
      }
    }

    public float F02
    {
      get => this.f02;
      set
      {
        if (this.f02 == value)
          return;
        this.f02 = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (F02));
      }
    }

    public float F03
    {
      get => this.f03;
      set
      {
        if (this.f03 == value)
          return;
        this.f03 = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (F03));
      }
    }

    public float F04
    {
      get => this.f04;
      set
      {
        if (this.f04 == value)
          return;
        this.f04 = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (F04));
      }
    }

    public float F05
    {
      get => this.f05;
      set
      {
        if (this.f05 == value)
          return;
        this.f05 = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (F05));
      }
    }

    /// <summary>
    /// Byte properties compare by value like the floats, but have no NaN case.
    /// </summary>
    public byte B1
    {
      get => this.b1;
      set
      {
        if (this.b1 == value)
          return;
        this.b1 = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (B1));
      }
    }

    public float F06
    {
      get => this.f06;
      set
      {
        if (this.f06 == value)
          return;
        this.f06 = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (F06));
      }
    }

    public float F07
    {
      get => this.f07;
      set
      {
        if (this.f07 == value)
          return;
        this.f07 = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (F07));
      }
    }

    public float F08
    {
      get => this.f08;
      set
      {
        if (this.f08 == value)
          return;
        this.f08 = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (F08));
      }
    }

    public byte B2
    {
      get => this.b2;
      set
      {
        if (this.b2 == value)
          return;
        this.b2 = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (B2));
      }
    }

    public float F09
    {
      get => this.f09;
      set
      {
        if (this.f09 == value)
          return;
        this.f09 = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (F09));
      }
    }

    public float F10
    {
      get => this.f10;
      set
      {
        if (this.f10 == value)
          return;
        this.f10 = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (F10));
      }
    }

    public float F11
    {
      get => this.f11;
      set
      {
        if (this.f11 == value)
          return;
        this.f11 = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (F11));
      }
    }

    /// <summary>
    /// Last field in both ReadData and WriteData; nothing follows it in the payload.
    /// </summary>
    public byte B3
    {
      get => this.b3;
      set
      {
        if (this.b3 == value)
          return;
        this.b3 = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (B3));
      }
    }
  }
}
