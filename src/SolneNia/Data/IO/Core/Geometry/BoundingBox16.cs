/*
 * Variant of BoundingBox whose Read and Write go through the _16F vector helpers instead of the
 * full ones; corner order and all other behaviour are inherited.
 */
using SolneNia.Data.IO.Util;
using static SolneNia.Data.IO.Core.Geometry.Sims4GeometryIOExt;
using System.IO;

namespace SolneNia.Data.IO.Core.Geometry;

public class BoundingBox16 : BoundingBox {
    public override void Read(Stream stream) {
        BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);
        Min = Sims4GeometryIOExt.DeserializeVector3_16F(wrapper);
        Max = Sims4GeometryIOExt.DeserializeVector3_16F(wrapper);
    }

    public override void Write(Stream stream) {
        BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);
        Sims4GeometryIOExt.SerializeVector3_16F(wrapper, Min);
        Sims4GeometryIOExt.SerializeVector3_16F(wrapper, Max);
    }
}
