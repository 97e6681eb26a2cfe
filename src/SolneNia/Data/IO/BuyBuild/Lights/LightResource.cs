/*
 * Reads and writes a LITE-tagged resource that holds a list of lights and then a list of
 * occluders. The header holds a version, a total size, byte-sized counts for each list and the
 * occluder byte size. Each light fills a fixed 128-byte slot: a type code that picks the subclass
 * through Light.CreateLight, then the subclass fields, then zero padding. Header mismatches and
 * nonzero padding are logged, and reading carries on.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using SolneNia.Logging;
using PropertyChanged;
namespace SolneNia.Data.IO.BuyBuild.Lights
{
	[AddINotifyPropertyChangedInterface]
	public class LightResource : LinkedResource, IVersionResource
	{
		public static uint Type = 0x03B4C61D;

		[SuppressMessage("ReSharper", "AutoPropertyCanBeMadeGetOnly.Global")]
		public uint Version { get; set; }

		public List<Light> Lights { get; set; }
		public List<Occluder> Occluders { get; set; }

		protected override string Tag => "LITE";

		public LightResource(IResourceKey key) : base(key)
		{
			// New resources start at version 4, and ReadData replaces this with the stored value.
			Version = 0x04;
			Lights = new List<Light>();
			Occluders = new List<Occluder>();
		}

		public LightResource() : this(new ResourceKey(Type))
		{
		}

		public override void ReadData(Stream stream, IReferenceList references)
		{
			var s = new BinaryStreamWrapper(stream);
			ReadTag(stream);
			Version = s.ReadUInt32();
			this.CheckVersion(0x08, 0x06);
			var totalLightSize = s.ReadUInt32();
			byte lightCount = s.ReadByte();
			byte occluderCount = s.ReadByte();
			// The expected size is 4 plus 128 per light plus 14 per occluder, so two lights and
			// one occluder give 4 + 256 + 14 = 274.
			if (totalLightSize != 4 + lightCount * 128 + occluderCount * 14) BRADATOLog.Instance.Log(new InvalidDataException("Light resource has bad light counts"));
			if (s.ReadUInt16() != occluderCount * 14) BRADATOLog.Instance.Log(new InvalidDataException("Light resource has bad occluder counts"));
			Lights = new List<Light>();
			for (int i = 0; i < lightCount; i++)
			{
				long startPos = stream.Position;
				var light = Light.CreateLight(s.ReadInt32());
				light.Read(stream);
				// The 128-byte slot is counted from before the type code, so the padding is
				// whatever part of the slot the subclass left unread.
				long paddingSize = startPos + 128 - stream.Position;
				var padding = s.ReadBytes((int) paddingSize);
				for (int j = 0; j < paddingSize; j++)
				{
					if (padding[j] != 0) BRADATOLog.Instance.Log(new InvalidDataException("Light resource has data in padding bytes"));
				}
				Lights.Add(light);
			}
			Occluders = new List<Occluder>();
			for (int i = 0; i < occluderCount; i++)
			{
				var light = new Occluder();
				light.Read(stream);
				Occluders.Add(light);
			}
		}

		public override void WriteData(Stream stream, IReferenceList references)
		{
			var s = new BinaryStreamWrapper(stream);
			WriteTag(stream);
			s.Write(Version);
			int lightCount = Lights.Count;
			int occluderCount = Occluders.Count;
			// The counts are cast to byte, so each list must hold at most 255 entries for the
			// header to match the data.
			s.Write((uint) (4 + lightCount * 128 + occluderCount * 14));
			s.Write((byte) lightCount);
			s.Write((byte) occluderCount);
			s.Write((ushort) (occluderCount * 14));
			foreach (var light in Lights)
			{
				long startPos = stream.Position;
				s.Write(light.LightType);
				light.Write(stream);

				// s.Write(0) writes a four-byte int, so the gap in bytes up to the end of the slot
				// is divided by 4.
				long paddingSize = (128 - (stream.Position - startPos)) / 4;
				for (int i = 0; i < paddingSize; i++) s.Write(0);
			}
			foreach (var occluder in Occluders)
			{
				occluder.Write(stream);
			}
		}
	}
}
