/*
 * Lot data entry tagged "POS " that carries one Vector3 position, read and written through the
 * wrapper's Vector3 helpers. The setter marks the entry changed and raises a notification only
 * when the new vector differs from the stored one.
 */
using System.Numerics;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO;

public class LotDataPosition : LotData
{
    private Vector3 position;

    public Vector3 Position
    {
        get => position;
        set
        {
            if (position == value) return;
            position = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Position));
        }
    }


    /// <inheritdoc />
    public override void Read(Stream stream)
    {
        var wrapper = new BinaryStreamWrapper(stream);
        Position = wrapper.DeserializeVector3();
    }

    /// <inheritdoc />
    public override void Write(Stream stream)
    {
        var wrapper = new BinaryStreamWrapper(stream);
        wrapper.SerializeVector3(Position);
    }

    /// <inheritdoc />
    public override string Tag => "POS ";
}
