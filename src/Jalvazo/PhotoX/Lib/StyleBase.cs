/*
 * Base for image styles: ProcessImage maps an Image to a Bitmap.
 */
using System.Drawing;

namespace Jalvazo.PhotoX.Lib
{
	public abstract class StyleBase
	{
		public abstract Bitmap ProcessImage(Image inputImage);
	}
}
