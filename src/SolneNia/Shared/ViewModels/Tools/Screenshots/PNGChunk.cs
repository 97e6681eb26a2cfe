/*
 * One PNG chunk whose data is read lazily from the source stream at Offset on first access, with
 * the stream position restored afterwards. Assigning Data recomputes CRC over the type tag and the
 * new bytes.
 */
using System.IO;

namespace SolneNia.Shared.ViewModels.Tools.Screenshots;

public class PNGChunk
{
	private byte[]? data;

	public Stream Stream { get; set; }
	public long Offset { get; set; }
	public uint Length { get; set; }
	public string Type { get; set; }
	public int CRC { get; set; }

	public override string ToString()
	{
		return $"{Type} [{Length}]";
	}

	public byte[] Data
	{
		get
		{
			if (data == null)
			{
				long prev = Stream.Position;
				Stream.Position = Offset;
				data = new byte[Length];
				Stream.Read(data, 0, data.Length);
				Stream.Position = prev;
			}
			return data;
		}
		set
		{
			data = value;
			CRC = (int)PNGCRC.Crc32(data, 0, data.Length, PNGCRC.Crc32Tag(Type));
		}
	}
}
