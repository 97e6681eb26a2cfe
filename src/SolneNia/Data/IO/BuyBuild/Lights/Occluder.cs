/*
 * Serializes one occluder as a fixed run of fields: a type code, an origin, a normal, two axis
 * vectors and a pair offset. Read and Write use the same order, so a field added to one must go
 * into the other at the same position.
 */
using System.IO;
using System.Numerics;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using PropertyChanged;
namespace SolneNia.Data.IO.BuyBuild.Lights
{
	[AddINotifyPropertyChangedInterface]
	public class Occluder : Serializable
	{
		public OccluderType Type { get; set; }
		public Vector3 Origin { get; set; }
		public Vector3 Normal { get; set; }
		public Vector3 XAxis { get; set; }
		public Vector3 YAxis { get; set; }
		public float PairOffset { get; set; }

		public override void Read(Stream stream)
		{
			var s = new BinaryStreamWrapper(stream);

			// The cast keeps any stored value, including values that OccluderType does not name.
			Type = (OccluderType) s.ReadUInt32();
			Origin = s.DeserializeVector3();
			Normal = s.DeserializeVector3();
			XAxis = s.DeserializeVector3();
			YAxis = s.DeserializeVector3();
			PairOffset = s.ReadFloat();
		}

		public override void Write(Stream stream)
		{
			var s = new BinaryStreamWrapper(stream);

			s.Write((uint) Type);
			s.SerializeVector3(Origin);
			s.SerializeVector3(Normal);
			s.SerializeVector3(XAxis);
			s.SerializeVector3(YAxis);
			s.Write(PairOffset);
		}
	}
}
