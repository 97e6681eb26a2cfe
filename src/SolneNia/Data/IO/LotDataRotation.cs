/*
 * Lot data entry tagged "ROT " holding a single float rotation, which Read and Write store as one
 * float. The setter compares with ==, so assigning NaN always counts as a change.
 */
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO;

public class LotDataRotation : LotData
{
    private float rotation;

    public float Rotation
    {
        get => rotation;
        set
        {
            if (rotation == value) return;
            rotation = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Rotation));
        }
    }

    /// <inheritdoc />
    public override void Read(Stream stream)
    {
        var wrapper = new BinaryStreamWrapper(stream);
        Rotation = wrapper.ReadFloat();
    }

    /// <inheritdoc />
    public override void Write(Stream stream)
    {
        var wrapper = new BinaryStreamWrapper(stream);
        wrapper.Write(Rotation);
    }

    /// <inheritdoc />
    public override string Tag => "ROT ";
}
