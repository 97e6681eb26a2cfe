/*
 * Serializes a pair made of a 16-bit value and a resource key, in that order, with the key handled
 * by ReadITG and WriteITG.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Util;

namespace SolneNia.Data.IO.BuyBuild;

public class BuildModelEntry : Serializable
{
    private ushort u1;
    private IResourceKey key;

    public BuildModelEntry()
    {
        Key = new ResourceKey();
    }

    public ushort U1
    {
        get => u1;
        set
        {
            if (u1 == value)
                return;

            u1 = value;
            IsChanged = true;
            OnPropertyChanged("U1");
        }
    }

    /// <summary>
    /// Gets or sets resource key.
    /// </summary>
    public IResourceKey Key
    {
        get => key;
        set
        {
            if (Equals(key, value))
                return;

            key = value;
            IsChanged = true;
            OnPropertyChanged("Key");
        }
    }

    public override void Read(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);

        U1 = s.ReadUInt16();
        // ReadITG is given the existing Key object rather than having its result assigned, so Key
        // must be non-null before Read. The constructor ensures this with an empty ResourceKey.
        s.ReadITG(Key);
    }

    public override void Write(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);

        s.Write(U1);
        s.WriteITG(Key);
    }
}
