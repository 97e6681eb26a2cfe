/*
 * Represents light type 13, whose data is the base light data followed by a block of 24 floats.
 * Read and Write handle the base part first, then the floats in order. Write emits however many
 * values the array holds, so it must stay at 24 for a later Read to match.
 */
using SolneNia.Data.IO.BuyBuild.Lights;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

public class Light13 : Light
{
    private float[] _Values;

    public float[] Values
    {
        get => _Values;
        set
        {
            if (Equals(_Values, value))
                return;

            _Values = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public Light13()
    {
        Values = new float[24];
    }

    public override void Read(Stream stream)
    {
        var br = new BinaryStreamWrapper(stream);
        base.Read(stream);

        for (var i = 0; i < 24; i++)
            Values[i] = br.ReadFloat();
    }

    public override void Write(Stream stream)
    {
        var bw = new BinaryStreamWrapper(stream);
        base.Write(stream);

        foreach (var value in Values)
            bw.Write(value);
    }

    public override int LightType => 13;
}
