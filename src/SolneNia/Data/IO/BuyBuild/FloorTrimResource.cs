/*
 * Reads and writes a trim record with the same leading layout as DecoTrimResource: version, common
 * block, trim key, material variant, model key, prototype id and a byte-counted swatch color list.
 * One 32-bit value follows the list. Read and Write keep the same field order.
 */
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild;

public class FloorTrimResource : BuyBuildSwatchVariantResource, IBuildTrim
{
    /// <summary>
    /// Both keys are created here because Read hands them to ReadITG instead of assigning new ones.
    /// </summary>
    public FloorTrimResource(IResourceKey key) : base(key)
    {
        ModelKey = new ResourceKey(Model.Type);
        TrimKey = new ResourceKey(Model.Type);
    }

    public FloorTrimResource() : this(new ResourceKey(Type))
    {
    }

    #region Property
    public static uint Type = 0x84C23219;

    private uint materialVariant;
    private IResourceKey trim;
    private IResourceKey model;
    private uint u1;

    public override uint MaterialVariant
    {
        get => materialVariant;

        set
        {
            if (materialVariant == value)
                return;

            materialVariant = value;
            IsChanged = true;
            OnPropertyChanged(nameof(MaterialVariant));
        }
    }

    public IResourceKey TrimKey
    {
        get => trim;

        set
        {
            if (Equals(trim, value))
                return;

            trim = value;
            IsChanged = true;
            OnPropertyChanged(nameof(TrimKey));
        }
    }

    public IResourceKey ModelKey
    {
        get => model;

        set
        {
            if (Equals(model, value))
                return;

            model = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ModelKey));
        }
    }

    public uint U1
    {
        get => u1;

        set
        {
            if (u1 == value)
                return;

            u1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U1));
        }
    }
    #endregion Property
    #region IO
    public override void Read(Stream stream)
    {
        var reader = new BinaryStreamWrapper(stream);

        Version = reader.ReadUInt32();
        this.CheckVersion(0x07, 0x00);
        Common.Read(stream);
        reader.ReadITG(TrimKey);
        MaterialVariant = reader.ReadUInt32();
        reader.ReadITG(ModelKey);
        PrototypeId = reader.ReadUInt64();

        var count = reader.ReadByte();
        // Colors are cleared before the loop so repeated reads do not pile up. The count is one
        // byte, so at most 255 colors fit.
        SwatchColors.Clear();
        for (var i = 0; i < count; i++)
        {
            SwatchColors.Add(reader.ReadColor());
        }

        // The record ends with this single value, where the deco trim carries four.
        U1 = reader.ReadUInt32();
    }

    public override void Write(Stream stream)
    {
        var writer = new BinaryStreamWrapper(stream);

        writer.Write(Version);
        Common.Write(stream);
        writer.WriteITG(TrimKey);
        writer.Write(MaterialVariant);
        writer.WriteITG(ModelKey);
        writer.Write(PrototypeId);
        writer.Write((byte)SwatchColors.Count);
        foreach (var color in SwatchColors)
        {
            writer.Write(color);
        }

        writer.Write(U1);
    }
    #endregion IO
    #region Methods
    /// <summary>
    /// Returns only the model key, in a one-element array.
    /// </summary>
    public IEnumerable<IResourceKey> AllModels()
    {
        return new IResourceKey[] { ModelKey };
    }
    #endregion Methods
}
