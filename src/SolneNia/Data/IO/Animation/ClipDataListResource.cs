/*
 * Holds a list of clip data points and converts it to and from a binary stream: a 32-bit count,
 * then for each point a 32-bit target and two floats.
 */
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation {
	public class ClipDataListResource : PackedResource {
		public static uint Type = 0x2D277213;

		private List<ClipDataValue> points;

		public ClipDataListResource(IResourceKey key) : base(key) {
			Points = new List<ClipDataValue>();
		}

		public ClipDataListResource() : this(new ResourceKey(Type)) { }

		public List<ClipDataValue> Points {
			get => points;
			private set {
				if (Equals(points, value)) return;

				points = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Points));
			}
		}

		public override void Read(Stream stream) {
			var data = new BinaryStreamWrapper(stream);
			var count = data.ReadInt32();
			// Clearing first makes Read replace the points rather than append to them; the list is
			// refilled in place, so no Points change notice is raised, and a zero or negative
			// count leaves it empty.
			Points.Clear();
			for (var i = 0; i < count; i++) Points.Add(new ClipDataValue(data.ReadUInt32(), data.ReadFloat(), data.ReadFloat()));
		}

		public override void Write(Stream stream) {
			var data = new BinaryStreamWrapper(stream);
			data.Write(Points.Count);
			foreach (var p in Points) {
				// The fields are written as Target, Value, Timecode, the same order in which Read
				// passes the three values to ClipDataValue.
				data.Write(p.Target);
				data.Write(p.Value);
				data.Write(p.Timecode);
			}
		}
	}
}
