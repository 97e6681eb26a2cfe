/*
 * Tube light with type code 6; after the shared Light fields it stores a facing vector, the tube
 * length and the blur scale, read and written in that order, and the rest of its 128-byte slot is
 * padding.
 */
using System.IO;
using System.Numerics;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using PropertyChanged;
namespace SolneNia.Data.IO.BuyBuild.Lights
{
	[AddINotifyPropertyChangedInterface]
	public class TubeLight : Light
	{
		public Vector3 At { get; set; }
		public float TubeLength { get; set; }
		public float BlurScale { get; set; }

		public override int LightType => 0x06;

		public override void Read(Stream stream)
		{
			base.Read(stream);
			var s = new BinaryStreamWrapper(stream);

			At = s.DeserializeVector3();
			TubeLength = s.ReadFloat();
			BlurScale = s.ReadFloat();
		}

		public override void Write(Stream stream)
		{
			base.Write(stream);
			var s = new BinaryStreamWrapper(stream);

			s.SerializeVector3(At);
			s.Write(TubeLength);
			s.Write(BlurScale);
		}
	}
}
