/*
 * Locks a GDI+ bitmap as 24-bit RGB for direct pointer access. The constructor locks the whole
 * image read-write, the indexers compute byte addresses, and Dispose unlocks it, after which every
 * returned pointer is invalid.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Jalvazo.PhotoX.Lib
{
	public unsafe class RawBitmap : IDisposable
	{
		private Bitmap _originBitmap;
		private BitmapData _bitmapData;
		private byte* _begin;

		public RawBitmap(Bitmap originBitmap)
		{
			_originBitmap = originBitmap;
			_bitmapData = _originBitmap.LockBits(new Rectangle(0, 0, _originBitmap.Width, _originBitmap.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
			_begin = (byte*)(void*)_bitmapData.Scan0;
		}

		public void Dispose()
		{
			_originBitmap.UnlockBits(_bitmapData);
		}

		public byte* Begin
		{
			get { return _begin; }
		}

		public byte* this[int x, int y]
		{
			// The address is row times Stride plus x times 3; the bytes run blue, green, red, so
			// an offset of 0 to 2 picks one of them.
			get { return _begin + y * _bitmapData.Stride + x * 3; }
		}

		public byte* this[int x, int y, int offset]
		{
			get { return _begin + y * _bitmapData.Stride + x * 3 + offset; }
		}

		public int Stride
		{
			get { return _bitmapData.Stride; }
		}

		public int Width
		{
			get { return _bitmapData.Width; }
		}

		public int Height
		{
			get { return _bitmapData.Height; }
		}

		public int GetOffset()
		{
			// These are the padding bytes per row: a width of 10 gives 30 bytes, and with a Stride
			// of 32 the result is 2.
			return _bitmapData.Stride - _bitmapData.Width * 3;
		}

		public Bitmap OriginBitmap
		{
			get { return _originBitmap; }
		}
	}
}
