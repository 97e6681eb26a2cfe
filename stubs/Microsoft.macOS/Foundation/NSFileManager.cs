// Stand-in for Apple's Foundation, which no registry here serves: NSFileManager, NSSearchPathDirectory, NSSearchPathDomain.
// Only the members the Mac front end calls. The user's folders are where a Mac keeps them, under
// the home folder.

namespace Foundation
{
	public partial class NSFileManager : NSObject
	{
		public NSFileManager() { }
		public NSFileManager(IntPtr handle) : base(handle) { }
		protected NSFileManager(NSObjectFlag t) : base(t) { }
		public NSFileManager(NSCoder coder) : base(coder) { }

		public static NSFileManager DefaultManager { get; } = new NSFileManager();

		/// <summary>The user's folder of that kind (created when <paramref name="shouldCreate"/> says so).</summary>
		public NSUrl GetUrl(NSSearchPathDirectory directory, NSSearchPathDomain domain, NSUrl appropriateForUrl, bool shouldCreate, out NSError error)
		{
			error = null;
			var home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
			string path;
			switch (directory)
			{
				case NSSearchPathDirectory.TrashDirectory:
					path = System.IO.Path.Combine(home, ".Trash");
					break;
				case NSSearchPathDirectory.DocumentDirectory:
					path = System.IO.Path.Combine(home, "Documents");
					break;
				default:
					error = new NSError(new NSString("NSCocoaErrorDomain"), 4);
					return null;
			}
			if (shouldCreate)
				System.IO.Directory.CreateDirectory(path);
			return NSUrl.FromFilename(path);
		}
	}

	public enum NSSearchPathDirectory
	{
		DocumentDirectory = 9,
		TrashDirectory = 102,
	}

	public enum NSSearchPathDomain
	{
		None = 0,
		User = 1,
	}
}
