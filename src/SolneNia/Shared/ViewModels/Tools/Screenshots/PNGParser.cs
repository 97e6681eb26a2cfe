/*
 * Splits a PNG stream into its 8-byte signature and a list of chunks, and Save writes them back
 * out. Each chunk records where its data lies rather than the bytes themselves. Since chunk data
 * is fetched lazily from the same stream, that stream must stay open until Save or any Data
 * access.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared.ViewModels.Tools.Screenshots;

public class PNGParser
{
	private BinaryStreamWrapper s;
	private Stream stream;

	public ulong Header { get; set; }
	public PNGParser(Stream stream)
	{
		this.stream = stream;
		s = new BinaryStreamWrapper(this.stream);
		this.stream.Position = 0;
		Header = s.ReadUInt64();

		Chunks = new();
		ReadAll();
	}



	public List<PNGChunk> Chunks { get; set; }

	public void ReadAll()
	{
		while (stream.Position < stream.Length)
		{
			this.Chunks.Add(this.ReadChunk());
		}
	}

	public PNGChunk ReadChunk()
	{
		uint length = s.ReadUInt32(ByteOrder.BigEndian);
		string tag = Encoding.ASCII.GetString(s.ReadBytes(4));
		long offset = stream.Position;

		// The data is skipped so that the CRC and then the next chunk's length are read in order.
		stream.Seek(length, SeekOrigin.Current);
		int crc = s.ReadInt32(ByteOrder.BigEndian);

		return new PNGChunk
		{
			Stream = stream,
			Offset = offset,
			Type = tag,
			Length = length,
			CRC = crc
		};
	}

	internal void Save(Stream sf)
	{
		BinaryStreamWrapper sw = new(sf);
		sw.Write(Header);
		foreach (var chunk in Chunks)
		{
			sw.Write(chunk.Data.Length, ByteOrder.BigEndian);
			sw.Write(Encoding.ASCII.GetBytes(chunk.Type));
			sw.Write(chunk.Data);
			sw.Write(chunk.CRC, ByteOrder.BigEndian);
		}
	}
}
