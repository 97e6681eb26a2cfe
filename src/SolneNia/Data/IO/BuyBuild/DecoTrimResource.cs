/*
 * Reads and writes a trim record. It holds a version, the base class's common block, a trim key, a
 * material variant, a model key, a prototype id, a byte-counted list of swatch colors and four
 * trailing values. Read and Write walk the same order and must change together. Both keys are
 * created in the constructor and handed to ReadITG during Read rather than replaced. AllModels
 * reports only the model key.
 */
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild;

public class DecoTrimResource : BuyBuildSwatchVariantResource, IBuildTrim
{
    /// <summary>
    /// Both keys start typed as model resources. Read passes these objects to ReadITG and never
    /// reassigns them, so they have to exist before Read runs.
    /// </summary>
    public DecoTrimResource(IResourceKey key) : base(key)
    {
        ModelKey = new ResourceKey(Geometry.Model.Type);
        TrimKey = new ResourceKey(Geometry.Model.Type);
    }

    /// <summary>
    /// Keys the resource by the static Type id.
    /// </summary>
    public DecoTrimResource() : this(new ResourceKey(Type))
    {
    }

    #region Property
    public static uint Type = 0x13CF0ED2;

    private uint u2;
    private float f1;
    private uint u3;
    private byte b1;
    private IResourceKey trim;
    private IResourceKey model;
    private uint materialVariant;

    public uint U2
    {
        get => u2;

        set
        {
            if (u2 == value)
                return;

            u2 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U2));
        }
    }

    public float F1
    {
        get => f1;

        set
        {
            // Plain float equality: setting NaN always counts as a change, since NaN never equals
            // itself.
            if (f1 == value)
                return;

            f1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(F1));
        }
    }

    public uint U3
    {
        get => u3;

        set
        {
            if (u3 == value)
                return;

            u3 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U3));
        }
    }

    public byte B1
    {
        get => b1;

        set
        {
            if (b1 == value)
                return;

            b1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(B1));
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
    #endregion Property
    #region IO
    public override void Read(Stream stream)
    {
        var reader = new BinaryStreamWrapper(stream);

        // The version is read and checked before anything else, because the rest of the layout
        // follows it.
        Version = reader.ReadUInt32();
        this.CheckVersion(0x07, 0x00);
        Common.Read(stream);
        reader.ReadITG(TrimKey);
        MaterialVariant = reader.ReadUInt32();
        reader.ReadITG(ModelKey);
        PrototypeId = reader.ReadUInt64();

        var count = reader.ReadByte();
        // Clearing first keeps a second Read from adding to the colors left by the first. The
        // count is one byte, so at most 255 colors come back.
        SwatchColors.Clear();
        for (var i = 0; i < count; i++)
        {
            SwatchColors.Add(reader.ReadColor());
        }

        // These four values close the record and must stay in the same order in Write.
        U2 = reader.ReadUInt32();
        F1 = reader.ReadFloat();
        U3 = reader.ReadUInt32();
        B1 = reader.ReadByte();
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
        // One-byte count, matching Read.
        writer.Write((byte)SwatchColors.Count);
        foreach (var color in SwatchColors)
        {
            writer.Write(color);
        }

        writer.Write(U2);
        writer.Write(F1);
        writer.Write(U3);
        writer.Write(B1);
    }
    #endregion IO
    #region Methods
    /// <summary>
    /// Yields only the model key; the trim key is not included.
    /// </summary>
    public IEnumerable<IResourceKey> AllModels()
    {
        yield return ModelKey;
    }
    #endregion Methods
}
