/*
 * Reads and writes a version-7 platform build resource: shared swatch data, trim and model keys,
 * material variant, prototype id, swatch colors and a trailing uint. Read and Write walk these
 * fields in the same order. Each key or value setter marks the resource changed and raises a
 * notification only when the value differs. AllModels exposes the single model key.
 */
using System.IO;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Shared;

public class PlatformResource : BuyBuildSwatchVariantResource,
    IBuildTrim,
    ISwatchColors,
    IBuyBuildModelResource
{
    public static uint Type = 0x99C07284;

    private IResourceKey _TrimKey;
    private IResourceKey _ModelKey;
    private uint materialVariant;
    private uint _U2;

    public PlatformResource() : this(new ResourceKey(Type)) { }

    public PlatformResource(IResourceKey key) : base(key)
    {
        // New resources start at version 7 with fresh empty keys, so Read has key objects to fill.
        Version = 7;

        TrimKey = new ResourceKey();
        ModelKey = new ResourceKey();
    }

    public IResourceKey TrimKey
    {
        get => _TrimKey;
        set
        {
            if (Equals(_TrimKey, value))
                return;

            _TrimKey = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public IResourceKey ModelKey
    {
        get => _ModelKey;
        set
        {
            if (Equals(_ModelKey, value))
                return;

            _ModelKey = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public override uint MaterialVariant
    {
        get => materialVariant;

        set
        {
            if (materialVariant == value)
                return;

            materialVariant = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public uint U2
    {
        get => _U2;
        set
        {
            if (_U2 == value) return;

            _U2 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public override void Read(Stream stream)
    {
        var br = new BinaryStreamWrapper(stream);

        Version = br.ReadUInt32();
        // The version is read first and passed to CheckVersion(7) before any other field is read.
        this.CheckVersion(7);

        Common.Read(stream);
        // The existing key objects set up in the constructor are passed in here and for ModelKey
        // below.
        br.ReadITG(TrimKey);
        MaterialVariant = br.ReadUInt32();
        br.ReadITG(ModelKey);
        PrototypeId = br.ReadUInt64();

        // The count is a single byte, so at most 255 colors; they are added after any colors
        // SwatchColors already holds.
        var colorCount = br.ReadByte();
        for (var i = 0; i < colorCount; i++)
            SwatchColors.Add(br.ReadColor());

        U2 = br.ReadUInt32();
    }

    public override void Write(Stream stream)
    {
        var bw = new BinaryStreamWrapper(stream);

        bw.Write(Version);
        Common.Write(stream);
        bw.WriteITG(TrimKey);
        bw.Write(MaterialVariant);
        bw.WriteITG(ModelKey);
        bw.Write(PrototypeId);

        // The count is written as one byte, so it must stay at 255 or below to round-trip.
        bw.Write((byte) SwatchColors.Count);
        foreach (var color in SwatchColors)
            bw.Write(color);

        bw.Write(U2);
    }

    public IEnumerable<IResourceKey> AllModels() => new[] { ModelKey };
}
