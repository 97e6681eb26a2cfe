// Stand-in for Apple's AppKit, which no registry here serves: NSImage, NSImageScale.
// Only the members the Mac front end calls. An image holds a CGImage with real pixels (read from files
// and streams through System.Drawing) and its size in points; between LockFocus and UnlockFocus the
// current graphics context draws into those pixels.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSImage : NSObject
	{
		CGImage image;
		CGBitmapContext focus;
		NSGraphicsContext previousContext;

		public NSImage() { }
		public NSImage(IntPtr handle) : base(handle) { }
		protected NSImage(NSObjectFlag t) : base(t) { }
		public NSImage(NSCoder coder) : base(coder) { }

		/// <summary>An image of the given size with no pixels yet (clear until drawn into).</summary>
		public NSImage(CGSize size)
		{
			Size = size;
		}

		public NSImage(CGImage cgImage, CGSize size)
		{
			image = cgImage;
			Size = size;
		}

		/// <summary>The image in the file; an image with no pixels when the file is missing or no image.</summary>
		public NSImage(string fileName)
		{
			if (File.Exists(fileName))
			{
				using (var stream = File.OpenRead(fileName))
					SetImage(CGImage.Decode(stream));
			}
		}

		/// <summary>Decodes the stream; null when it holds no image.</summary>
		public static NSImage FromStream(Stream stream)
		{
			var decoded = CGImage.Decode(stream);
			return decoded == null ? null : new NSImage(decoded, new CGSize(decoded.Width, decoded.Height));
		}

		/// <summary>An image file of that name under the program's folder; null when there is none.</summary>
		public static NSImage ImageNamed(string name)
		{
			var path = Directory.EnumerateFiles(AppContext.BaseDirectory, name, SearchOption.AllDirectories).FirstOrDefault()
				?? Directory.EnumerateFiles(AppContext.BaseDirectory, name + ".png", SearchOption.AllDirectories).FirstOrDefault();
			return path == null ? null : new NSImage(path);
		}

		/// <summary>There are no system symbols here: an empty image that keeps the symbol's name.</summary>
		public static NSImage GetSystemSymbol(string symbolName, string accessibilityDescription) => new NSImage { Name = symbolName };

		public virtual string Name { get; set; }
		public virtual CGSize Size { get; set; }

		/// <summary>The pixels; a clear image of the size for an image that was never drawn, null for an empty one.</summary>
		public virtual CGImage CGImage
		{
			get
			{
				if (image == null && Size.Width >= 1 && Size.Height >= 1)
				{
					using (var blank = NewContext())
						image = blank.ToImage();
				}
				return image;
			}
		}

		void SetImage(CGImage decoded)
		{
			image = decoded;
			if (decoded != null)
				Size = new CGSize(decoded.Width, decoded.Height);
		}

		CGBitmapContext NewContext()
		{
			using (var space = CGColorSpace.CreateDeviceRGB())
			{
				int width = Math.Max(1, (int)Math.Round((double)Size.Width));
				int height = Math.Max(1, (int)Math.Round((double)Size.Height));
				return new CGBitmapContext(null, width, height, 8, width * 4, space, CGImageAlphaInfo.PremultipliedLast);
			}
		}

		/// <summary>Makes drawing go into this image's pixels until UnlockFocus.</summary>
		public virtual void LockFocus()
		{
			focus = NewContext();
			if (image != null)
				focus.DrawImage(new CGRect(0, 0, focus.Width, focus.Height), image);
			previousContext = NSGraphicsContext.CurrentContext;
			NSGraphicsContext.CurrentContext = NSGraphicsContext.FromCGContext(focus);
		}

		public virtual void UnlockFocus()
		{
			if (focus == null)
				return;
			image = focus.ToImage();
			focus.Dispose();
			focus = null;
			NSGraphicsContext.CurrentContext = previousContext;
		}

		/// <summary>Draws the part <paramref name="srcRect"/> of this image (points, bottom-left origin) into <paramref name="dstRect"/> of the current context.</summary>
		public virtual void Draw(CGRect dstRect, CGRect srcRect, NSCompositingOperation op, nfloat delta)
		{
			var pixels = CGImage;
			if (pixels == null)
				return;
			if (srcRect.Width > 0 && srcRect.Height > 0 && Size.Width > 0 && Size.Height > 0)
			{
				double sx = pixels.Width / (double)Size.Width, sy = pixels.Height / (double)Size.Height;
				var part = new CGRect(srcRect.X * sx, pixels.Height - (srcRect.Y + srcRect.Height) * sy, srcRect.Width * sx, srcRect.Height * sy);
				if (part != new CGRect(0, 0, pixels.Width, pixels.Height))
					pixels = pixels.WithImageInRect(part);
			}
			NSGraphicsContext.CurrentContext.CGContext.DrawImage(dstRect, pixels);
		}
	}

	public enum NSImageScale
	{
		ProportionallyDown = 0,
		AxesIndependently = 1,
		None = 2,
		ProportionallyUpOrDown = 3,
	}
}
