/*
 * Base for the light records in a light resource. The static constructor finds each concrete Light
 * subclass in the assembly, builds one instance to read its LightType code, and maps code to class
 * so that CreateLight can rebuild the right subclass from a stored code. Read and Write handle the
 * shared prefix of position, color and intensity, and subclasses call them before their own
 * fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Numerics;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using PropertyChanged;
namespace SolneNia.Data.IO.BuyBuild.Lights
{
	[AddINotifyPropertyChangedInterface]
	public abstract class Light : Serializable
	{
		public Vector3 Transform { get; set; }
		public Color Color { get; set; }
		public float Intensity { get; set; }

		public abstract int LightType { get; }

		private static readonly System.Collections.Generic.Dictionary<int, Type> type_map;
		static Light()
		{
			// Each concrete subclass needs a public parameterless constructor and its own
			// LightType, because a repeated code makes ToDictionary throw and the type initializer
			// fail.
			type_map = typeof(Light).Assembly
				.GetTypes()
				.Where(t => !t.IsAbstract && typeof(Light).IsAssignableFrom(t))
				.Select(t => new System.Collections.Generic.KeyValuePair<int, Type>(((Light) Activator.CreateInstance(t)).LightType, t))
				.ToDictionary(x => x.Key, y => y.Value);
		}

		public Light()
		{
			Transform = new Vector3();
		}

		public static Light CreateLight(int type)
		{
			// A code with no matching subclass throws KeyNotFoundException from the dictionary
			// indexer.
			return (Light) Activator.CreateInstance(type_map[type]);
		}

		public override void Read(Stream stream)
		{
			var s = new BinaryStreamWrapper(stream);

			Transform = s.DeserializeVector3();
			Color = s.DeserializeColorRgbSc();
			Intensity = s.ReadFloat();
		}

		public override void Write(Stream stream)
		{
			var s = new BinaryStreamWrapper(stream);

			s.SerializeVector3(Transform);
			s.SerializeColorRgbSc(Color);
			s.Write(Intensity);
		}

		public override string ToString()
		{
			return GetType().Name.ToString();
		}
	}
}
