// Stand-in for Apple's CoreGraphics, which no registry here serves: CGImage, CGImageAlphaInfo.
// Only the members the Mac front end calls. An image holds real pixels (8 bits a component, grey or
// RGB with the alpha layout it was made with); System.Drawing reads, draws and writes them.

using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Foundation;

namespace CoreGraphics
{
	public partial class CGImage : IDisposable
	{
		internal readonly Pixels Pixels;

		internal CGImage(Pixels pixels)
		{
			Pixels = pixels;
		}

		public nint Width => Pixels.Width;
		public nint Height => Pixels.Height;
		public nint BitsPerComponent => 8;
		public CGImageAlphaInfo AlphaInfo => Pixels.Alpha;

		/// <summary>The part of the image inside the rectangle (pixels, top-left origin), clipped to the image.</summary>
		public CGImage WithImageInRect(CGRect rect)
		{
			int left = Math.Max(0, (int)Math.Floor((double)rect.X));
			int top = Math.Max(0, (int)Math.Floor((double)rect.Y));
			int right = Math.Min(Pixels.Width, (int)Math.Ceiling((double)rect.Right));
			int bottom = Math.Min(Pixels.Height, (int)Math.Ceiling((double)rect.Bottom));
			if (right <= left || bottom <= top)
				return null;
			var part = new Pixels(right - left, bottom - top, Pixels.Components, Pixels.Alpha);
			for (int y = 0; y < part.Height; y++)
				Array.Copy(Pixels.Data, (top + y) * Pixels.BytesPerRow + left * Pixels.BytesPerPixel, part.Data, y * part.BytesPerRow, part.Width * part.BytesPerPixel);
			return new CGImage(part);
		}

		/// <summary>Decodes an image file's bytes (PNG, JPEG, BMP, GIF, TIFF); null when they are no image.</summary>
		internal static CGImage Decode(Stream stream)
		{
			try
			{
				using (var bitmap = new Bitmap(stream))
					return FromBitmap(bitmap);
			}
			catch (ArgumentException)
			{
				return null;
			}
		}

		internal static CGImage FromBitmap(Bitmap bitmap)
		{
			bool alpha = (bitmap.Flags & (int)ImageFlags.HasAlpha) != 0;
			var pixels = new Pixels(bitmap.Width, bitmap.Height, 3, alpha ? CGImageAlphaInfo.Last : CGImageAlphaInfo.NoneSkipLast);
			pixels.ReadBitmap(bitmap, premultiplied: false);
			return new CGImage(pixels);
		}

		/// <summary>The pixels as a new PNG file.</summary>
		internal byte[] EncodePng()
		{
			using (var bitmap = Pixels.ToBitmap(premultiplied: false))
			using (var stream = new MemoryStream())
			{
				bitmap.Save(stream, ImageFormat.Png);
				return stream.ToArray();
			}
		}

		public void Dispose()
		{
		}
	}

	/// <summary>A pixel buffer in one of CoreGraphics' 8-bit layouts, rows top first.</summary>
	internal sealed class Pixels
	{
		public readonly int Width, Height, Components, BytesPerRow;
		public readonly CGImageAlphaInfo Alpha;
		public readonly byte[] Data;

		public Pixels(int width, int height, int components, CGImageAlphaInfo alpha, int bytesPerRow = 0, byte[] data = null)
		{
			Width = width;
			Height = height;
			Components = components;
			Alpha = alpha;
			BytesPerRow = bytesPerRow > 0 ? bytesPerRow : width * BytesPerPixel;
			Data = data ?? new byte[BytesPerRow * height];
		}

		bool HasAlphaByte => Alpha != CGImageAlphaInfo.None;
		bool AlphaFirst => Alpha == CGImageAlphaInfo.First || Alpha == CGImageAlphaInfo.PremultipliedFirst || Alpha == CGImageAlphaInfo.NoneSkipFirst;
		bool Premultiplied => Alpha == CGImageAlphaInfo.PremultipliedLast || Alpha == CGImageAlphaInfo.PremultipliedFirst;
		bool Opaque => Alpha == CGImageAlphaInfo.None || Alpha == CGImageAlphaInfo.NoneSkipLast || Alpha == CGImageAlphaInfo.NoneSkipFirst;
		public int BytesPerPixel => Components + (HasAlphaByte ? 1 : 0);

		public Pixels Copy() => new Pixels(Width, Height, Components, Alpha, BytesPerRow, (byte[])Data.Clone());

		/// <summary>Pixel (x, y) as B, G, R, A (System.Drawing's order), premultiplied or straight.</summary>
		void Read(int x, int y, Span<byte> bgra, bool premultiplied)
		{
			int at = y * BytesPerRow + x * BytesPerPixel;
			int color = at + (AlphaFirst ? 1 : 0);
			bgra[3] = Opaque ? (byte)255 : Data[AlphaFirst ? at : at + Components];
			bgra[2] = Data[color];
			bgra[1] = Components == 1 ? Data[color] : Data[color + 1];
			bgra[0] = Components == 1 ? Data[color] : Data[color + 2];
			if (!Opaque && premultiplied != Premultiplied)
				Convert(bgra, premultiplied);
		}

		/// <summary>Sets pixel (x, y) from B, G, R, A, premultiplied or straight.</summary>
		void Write(int x, int y, Span<byte> bgra, bool premultiplied)
		{
			if (!Opaque && premultiplied != Premultiplied)
				Convert(bgra, Premultiplied);
			int at = y * BytesPerRow + x * BytesPerPixel;
			int color = at + (AlphaFirst ? 1 : 0);
			if (Components == 1)
				Data[color] = (byte)((bgra[2] * 299 + bgra[1] * 587 + bgra[0] * 114 + 500) / 1000);
			else
			{
				Data[color] = bgra[2];
				Data[color + 1] = bgra[1];
				Data[color + 2] = bgra[0];
			}
			if (HasAlphaByte)
				Data[AlphaFirst ? at : at + Components] = Opaque ? (byte)0 : bgra[3];
		}

		/// <summary>Multiplies the colour by alpha (toPremultiplied) or divides it back.</summary>
		static void Convert(Span<byte> bgra, bool toPremultiplied)
		{
			int a = bgra[3];
			if (a == 255)
				return;
			for (int i = 0; i < 3; i++)
				bgra[i] = toPremultiplied ? (byte)((bgra[i] * a + 127) / 255) : a == 0 ? (byte)0 : (byte)Math.Min(255, (bgra[i] * 255 + a / 2) / a);
		}

		/// <summary>All pixels as B, G, R, A, four bytes each, rows top first with no padding.</summary>
		public byte[] ToBgra(bool premultiplied)
		{
			var bgra = new byte[Width * Height * 4];
			for (int y = 0; y < Height; y++)
				for (int x = 0; x < Width; x++)
					Read(x, y, bgra.AsSpan((y * Width + x) * 4, 4), premultiplied);
			return bgra;
		}

		/// <summary>Sets all pixels from B, G, R, A as ToBgra gives them.</summary>
		public void FromBgra(byte[] bgra, bool premultiplied)
		{
			for (int y = 0; y < Height; y++)
				for (int x = 0; x < Width; x++)
					Write(x, y, bgra.AsSpan((y * Width + x) * 4, 4), premultiplied);
		}

		/// <summary>A 32-bit System.Drawing copy (premultiplied PArgb, or straight Argb).</summary>
		public Bitmap ToBitmap(bool premultiplied = true)
		{
			var bitmap = new Bitmap(Width, Height, premultiplied ? PixelFormat.Format32bppPArgb : PixelFormat.Format32bppArgb);
			var locked = bitmap.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
			var bgra = ToBgra(premultiplied);
			for (int y = 0; y < Height; y++)
				Marshal.Copy(bgra, y * Width * 4, locked.Scan0 + y * locked.Stride, Width * 4);
			bitmap.UnlockBits(locked);
			return bitmap;
		}

		/// <summary>Takes every pixel of a bitmap of the same size.</summary>
		public void ReadBitmap(Bitmap bitmap, bool premultiplied = true)
		{
			var format = premultiplied ? PixelFormat.Format32bppPArgb : PixelFormat.Format32bppArgb;
			var locked = bitmap.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadOnly, format);
			var bgra = new byte[Width * Height * 4];
			for (int y = 0; y < Height; y++)
				Marshal.Copy(locked.Scan0 + y * locked.Stride, bgra, y * Width * 4, Width * 4);
			bitmap.UnlockBits(locked);
			FromBgra(bgra, premultiplied);
		}
	}

	public enum CGImageAlphaInfo
	{
		None = 0,
		PremultipliedLast = 1,
		PremultipliedFirst = 2,
		Last = 3,
		First = 4,
		NoneSkipLast = 5,
		NoneSkipFirst = 6,
	}
}
