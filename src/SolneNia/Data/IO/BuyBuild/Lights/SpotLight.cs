/*
 * Spot light with type code 4; after the shared Light fields it stores At, the falloff angle, the
 * blur scale and three more vectors.
 */
using System.IO;
using System.Numerics;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using PropertyChanged;
namespace SolneNia.Data.IO.BuyBuild.Lights
{
	[AddINotifyPropertyChangedInterface]
	public class SpotLight : Light
	{
		public Vector3 V3 { get; set; }
		public Vector3 V1 { get; set; }
		public Vector3 V2 { get; set; }
		public Vector3 At { get; set; }
		public float FalloffAngle { get; set; }
		public float BlurScale { get; set; }

		public override int LightType => 0x04;

		public SpotLight()
		{
			At = new Vector3();
		}

		public override void Read(Stream stream)
		{
			base.Read(stream);
			var s = new BinaryStreamWrapper(stream);

			At = s.DeserializeVector3();
			FalloffAngle = s.ReadFloat();
			BlurScale = s.ReadFloat();

			// These are stored as V1, V2, V3, which differs from the order the properties are
			// declared in; Write follows the same order.
			V1 = s.DeserializeVector3();
			V2 = s.DeserializeVector3();
			V3 = s.DeserializeVector3();
		}

		public override void Write(Stream stream)
		{
			base.Write(stream);
			var s = new BinaryStreamWrapper(stream);

			// Must match Read field for field, because the enclosing resource pads each light to a
			// fixed slot after these fields.
			s.SerializeVector3(At);
			s.Write(FalloffAngle);
			s.Write(BlurScale);

			s.SerializeVector3(V1);
			s.SerializeVector3(V2);
			s.SerializeVector3(V3);
		}
	}
}
