/*
 * Square area light with type code 9. After the shared Light fields it stores the facing and right
 * vectors, width, height, two angles, three more vectors and a trailing uint. SquareWindowLight
 * reuses this layout under another code.
 */
using System.IO;
using System.Numerics;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using PropertyChanged;
namespace SolneNia.Data.IO.BuyBuild.Lights
{
	[AddINotifyPropertyChangedInterface]
	public class SquareAreaLight : Light
	{
		public uint B1 { get; set; }
		public Vector3 V1 { get; set; }
		public Vector3 V2 { get; set; }
		public Vector3 V3 { get; set; }
		public Vector3 At { get; set; }
		public Vector3 Right { get; set; }
		public float Width { get; set; }
		public float Height { get; set; }
		public float FalloffAngle { get; set; }
		public float WindowTopBottomAngle { get; set; }

		public override int LightType => 0x09;

		public override void Read(Stream stream)
		{
			base.Read(stream);
			var s = new BinaryStreamWrapper(stream);

			At = s.DeserializeVector3();
			Right = s.DeserializeVector3();
			Width = s.ReadFloat();
			Height = s.ReadFloat();
			FalloffAngle = s.ReadFloat();
			WindowTopBottomAngle = s.ReadFloat();

			V1 = s.DeserializeVector3();
			V2 = s.DeserializeVector3();
			V3 = s.DeserializeVector3();
			// B1 is the last field in the record, although it is declared first.
			B1 = s.ReadUInt32();
		}

		public override void Write(Stream stream)
		{
			base.Write(stream);
			var s = new BinaryStreamWrapper(stream);

			// This order mirrors Read exactly, and any change must be made in both methods to keep
			// each record in step.
			s.SerializeVector3(At);
			s.SerializeVector3(Right);
			s.Write(Width);
			s.Write(Height);
			s.Write(FalloffAngle);
			s.Write(WindowTopBottomAngle);

			s.SerializeVector3(V1);
			s.SerializeVector3(V2);
			s.SerializeVector3(V3);
			s.Write(B1);
		}
	}
}
