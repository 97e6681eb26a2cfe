// ReSharper disable ArrangeThisQualifier

namespace DotNetCompressonator.Utilities;

public static class ChannelTransformExtensions
{
	/// <summary>
	/// Returns srcData itself when the channels match. A new array is made only when pixel sizes
	/// differ; otherwise pixels are rewritten in place, each one read before its bytes are
	/// overwritten.
	/// </summary>
	public static byte[] ConvertRGBFormat(this byte[] srcData, RGBFormat src, RGBFormat dst)
	{
		// We don't need to convert
		if (src.Channels == dst.Channels)
			return srcData;

		var result = srcData;

		// We need to reallocate the whole thing
		if (src.BytesPerPixel != dst.BytesPerPixel)
			result = new byte[(srcData.Length / src.BytesPerPixel) * dst.BytesPerPixel];

		for (int i = 0; i < srcData.Length; i += src.BytesPerPixel)
		{
			(byte R, byte G, byte B, byte A) = src.Read(srcData, i);

			// With a 4-byte source and a 3-byte destination, offset 8 is pixel 2 and is written at
			// 6.
			dst.Write(result, i / src.BytesPerPixel * dst.BytesPerPixel, R, G, B, A);
		}

		return result;
	}

	/// <summary>
	/// Reverses each 4-byte group in place; the length should be a multiple of 4.
	/// </summary>
	public static byte[] SwapEndian(this byte[] srcData)
	{
		for (int i = 0; i < srcData.Length; i += 4)
		{
			Swap(srcData, i, 0, 3);
			Swap(srcData, i, 1, 2);
		}

		return srcData;
	}

	private static void Swap(byte[] srcData, int offset, int a, int b)
	{
		byte temp = srcData[offset + a];
		srcData[offset + a] = srcData[offset + b];
		srcData[offset + b] = temp;
	}
}
