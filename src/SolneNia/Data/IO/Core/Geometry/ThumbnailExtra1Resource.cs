/*
 * Holds a version, a bounding box and a uint U1 behind the tag THUM; after the tag they are
 * written and read in that order. Each property setter marks the resource changed and notifies
 * only when the value differs, and ReadData goes through the Version and U1 setters.
 */
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO.Core.Geometry
{
  public class ThumbnailExtra1Resource : LinkedResource, IVersionResource
  {
    public static uint Type = 382364612;
    private uint version;
    private BoundingBox bounds;
    private uint u1;

    public ThumbnailExtra1Resource(IResourceKey key)
      : base(key)
    {
      // Bounds must exist before ReadData runs, because ReadData fills this instance in place with
      // Bounds.Read instead of assigning a new one.
      this.Bounds = new BoundingBox();
    }

    public ThumbnailExtra1Resource()
      : this(new ResourceKey(ThumbnailExtra1Resource.Type))
    {
    }

    protected override string Tag => "THUM";

    public uint Version
    {
      get => this.version;
      set
      {
        if (this.version == value)
          return;
        this.version = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (Version));
      }
    }

    public BoundingBox Bounds
    {
      get => this.bounds;
      set
      {
        if (object.Equals(this.bounds, value))
          return;
        this.bounds = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (Bounds));
      }
    }

    public uint U1
    {
      get => this.u1;
      set
      {
        if (this.u1 == value)
          return;
        this.u1 = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (U1));
      }
    }

    public override void WriteData(Stream stream, IReferenceList references)
    {
      BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
      this.WriteTag(stream);
      binaryStreamWrapper.Write(this.Version);
      this.Bounds.Write(stream);
      binaryStreamWrapper.Write(this.U1);
    }

    public override void ReadData(Stream stream, IReferenceList references)
    {
      BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
      this.ReadTag(stream);
      this.Version = binaryStreamWrapper.ReadUInt32();
      // Called after the version is read and before any payload field.
      this.CheckVersion(1U);
      // Filling in place bypasses the Bounds setter, so no Bounds notification is raised while
      // reading.
      this.Bounds.Read(stream);
      this.U1 = binaryStreamWrapper.ReadUInt32();
    }
  }
}
