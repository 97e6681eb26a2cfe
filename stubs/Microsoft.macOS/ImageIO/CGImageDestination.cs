// Stand-in for Apple's ImageIO, which no registry here serves: CGImageDestination, CGImageDestinationOptions, CGImageProperties, CGImagePropertiesPng.
// Only the members the Mac front end calls. A destination writes its images as PNG (System.Drawing
// encodes them) into the data it was made on, when it is closed.

using Foundation;
using CoreGraphics;

namespace ImageIO
{
	public partial class CGImageDestination : IDisposable
	{
		readonly NSMutableData data;
		readonly List<CGImage> images = new List<CGImage>();

		CGImageDestination(NSMutableData data)
		{
			this.data = data;
		}

		/// <summary>A destination of the given type; only PNG ("public.png") is written here, null for others.</summary>
		public static CGImageDestination Create(NSMutableData data, string typeIdentifier, int imageCount, CGImageDestinationOptions options = null) =>
			data != null && typeIdentifier == MobileCoreServices.UTType.PNG ? new CGImageDestination(data) : null;

		public void AddImage(CGImage image, CGImageDestinationOptions properties = null)
		{
			if (image != null)
				images.Add(image);
		}

		/// <summary>Writes the image (a PNG file holds one: the first) into the data.</summary>
		public bool Close()
		{
			if (images.Count == 0)
				return false;
			data.AppendBytes(images[0].EncodePng());
			images.Clear();
			return true;
		}

		public void Dispose() { }
	}

	/// <summary>Options as a dictionary of properties, as ImageIO takes them.</summary>
	public partial class CGImageDestinationOptions
	{
		public NSMutableDictionary Dictionary { get; } = new NSMutableDictionary();

		public CGImagePropertiesPng PngDictionary
		{
			get => Dictionary[CGImageProperties.PNGDictionary] is NSDictionary png ? new CGImagePropertiesPng(png) : null;
			set => Dictionary[CGImageProperties.PNGDictionary] = value?.Dictionary;
		}
	}

	public static partial class CGImageProperties
	{
		public static NSString HasAlpha { get; } = new NSString("HasAlpha");
		public static NSString PNGDictionary { get; } = new NSString("{PNG}");
	}

	public partial class CGImagePropertiesPng
	{
		public CGImagePropertiesPng() : this(new NSMutableDictionary()) { }

		internal CGImagePropertiesPng(NSDictionary dictionary)
		{
			Dictionary = dictionary;
		}

		public NSDictionary Dictionary { get; }
	}
}
