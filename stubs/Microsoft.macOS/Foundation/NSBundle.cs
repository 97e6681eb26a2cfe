// Stand-in for Apple's Foundation, which no registry here serves: NSBundle.
// Only the members the Mac front end calls. The main bundle is the program's folder: its
// resources (storyboards, images) are copied there by the build.

namespace Foundation
{
	public partial class NSBundle : NSObject
	{
		public NSBundle() { }
		public NSBundle(IntPtr handle) : base(handle) { }
		protected NSBundle(NSObjectFlag t) : base(t) { }
		public NSBundle(NSCoder coder) : base(coder) { }

		NSBundle(string path)
		{
			BundlePath = path;
		}

		public static NSBundle MainBundle { get; } = new NSBundle(AppContext.BaseDirectory.TrimEnd(System.IO.Path.DirectorySeparatorChar));

		public string BundlePath { get; }

		public string ResourcePath => BundlePath;

		/// <summary>The path of resource <paramref name="name"/>.<paramref name="ofType"/> in the bundle (in
		/// <paramref name="subpath"/> when given), or null when the bundle does not hold it.</summary>
		public string PathForResource(string name, string ofType, string subpath = null)
		{
			var file = string.IsNullOrEmpty(ofType) ? name : name + "." + ofType.TrimStart('.');
			var path = System.IO.Path.Combine(string.IsNullOrEmpty(subpath) ? BundlePath : System.IO.Path.Combine(BundlePath, subpath), file);
			return System.IO.File.Exists(path) ? path : null;
		}

		public NSUrl GetUrlForResource(string name, string fileExtension, string subdirectory = null)
		{
			return NSUrl.FromFilename(PathForResource(name, fileExtension, subdirectory));
		}
	}
}
