/*
 * Computes the CRC-32 checksum used by PNG chunks, with a 256-entry lookup table built on the
 * first call. Crc32 continues from a given crc value. A chunk's CRC is therefore chained: the CRC
 * of the four-byte type tag seeds the pass over the data.
 */
using System.Linq;

namespace SolneNia.Shared.ViewModels.Tools.Screenshots;

public static class PNGCRC
{

	private static uint[]? crcTable;

	public static uint Crc32Tag(string tag)
	{
		// Each char is cast to a byte, keeping only its low 8 bits. Only the first four characters
		// are hashed.
		return Crc32(tag.ToCharArray().Select(x => ((byte)x)).ToArray(), 0, 4, 0);
	}

	public static uint Crc32(byte[] stream, int offset, int length, uint crc)
	{
		uint c;

		if (crcTable == null)
		{
			crcTable = new uint[256];
			for (uint n = 0; n <= 255; n++)
			{
				c = n;
				for (int k = 0; k <= 7; k++)
				{
					if ((c & 1) == 1)
					{
						c = (3988292384u ^ (c >> 1 & 2147483647u));
					}
					else
					{
						c = ((c >> 1) & 2147483647u);
					}
				}
				crcTable[n] = c;
			}
		}

		c = crc ^ 0xffffffff;
		int endOffset = offset + length;
		for (int i = offset; i < endOffset; i++)
		{
			c = crcTable[(c ^ stream[i]) & 0xff] ^ ((c >> 8) & 16777215);
		}

		return c ^ 0xffffffff;
	}

	private static uint idatCrc = Crc32(new byte[] { 0x49, 0x44, 0x41, 0x54 }, 0, 4, 0);
}
