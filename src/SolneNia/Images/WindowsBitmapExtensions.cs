/*
 * Converts between System.Drawing bitmaps and IBitmap by wrapping in, or casting back from,
 * WindowsBitmap.
 */
using System.Drawing;

namespace SolneNia.Images;

public static class WindowsBitmapExtensions {
	public static Bitmap ToBitmap(this IBitmap bmp)
	{
		return ((WindowsBitmap)bmp).Bitmap;
	}
	
	public static IBitmap ToImage(this Bitmap self)
	{
		return new WindowsBitmap(self);
	}
}
