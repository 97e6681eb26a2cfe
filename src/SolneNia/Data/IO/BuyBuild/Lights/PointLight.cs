/*
 * Point light with type code 3, whose record is the shared Light fields followed by nine floats.
 * The floats live in one array and are exposed one at a time through U1 to U9, so Read and Write
 * only walk the array.
 */
using System.IO;
using SolneNia.Data.IO.Util;
using PropertyChanged;
namespace SolneNia.Data.IO.BuyBuild.Lights
{
	[AddINotifyPropertyChangedInterface]
	public class PointLight : Light
	{
		private float[] unknown_values;

		public float U1 { get => unknown_values[0]; set => unknown_values[0] = value; }
		public float U2 { get => unknown_values[1]; set => unknown_values[1] = value; }
		public float U3 { get => unknown_values[2]; set => unknown_values[2] = value; }
		public float U4 { get => unknown_values[3]; set => unknown_values[3] = value; }
		public float U5 { get => unknown_values[4]; set => unknown_values[4] = value; }
		public float U6 { get => unknown_values[5]; set => unknown_values[5] = value; }
		public float U7 { get => unknown_values[6]; set => unknown_values[6] = value; }
		public float U8 { get => unknown_values[7]; set => unknown_values[7] = value; }
		public float U9 { get => unknown_values[8]; set => unknown_values[8] = value; }

		public override int LightType => 0x03;

		public PointLight()
		{
			// Allocated here so that U1 to U9 work before any Read; Read fills this array in place
			// and relies on its length of nine.
			unknown_values = new float[9];
		}

		public override void Read(Stream stream)
		{
			base.Read(stream);
			var s = new BinaryStreamWrapper(stream);

			for (int i = 0; i < unknown_values.Length; i++)
			{
				unknown_values[i] = s.ReadFloat();
			}
		}

		public override void Write(Stream stream)
		{
			var s = new BinaryStreamWrapper(stream);

			// The base fields come first, in the same order that Read uses.
			base.Write(stream);
			foreach (float v in unknown_values)
			{
				s.Write(v);
			}
		}
	}
}
