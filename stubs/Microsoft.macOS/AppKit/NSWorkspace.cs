// Stand-in for Apple's AppKit, which no registry here serves: NSWorkspace, NSWorkspaceLaunchOptions.
// Only the members the Mac front end calls. No browser or Finder is started here: opening a URL
// or a file writes one line to standard output.

using Foundation;

namespace AppKit
{
	public partial class NSWorkspace : NSObject
	{
		public NSWorkspace() { }
		public NSWorkspace(IntPtr handle) : base(handle) { }
		protected NSWorkspace(NSObjectFlag t) : base(t) { }
		public NSWorkspace(NSCoder coder) : base(coder) { }

		public static NSWorkspace SharedWorkspace { get; } = new NSWorkspace();

		public bool OpenURL(NSUrl url, NSWorkspaceLaunchOptions options, NSDictionary configuration, out NSError error)
		{
			error = null;
			return OpenUrl(url);
		}

		public bool OpenUrl(NSUrl url)
		{
			if (url == null)
				return false;
			Console.WriteLine($"open {url.AbsoluteString}");
			return true;
		}

		public bool OpenFile(string fullPath) => OpenUrl(NSUrl.FromFilename(fullPath));

		/// <summary>Shows the file in the Finder: one line here.</summary>
		public bool SelectFile(string fullPath, string rootFullPath)
		{
			Console.WriteLine($"select {fullPath}");
			return true;
		}
	}

	public enum NSWorkspaceLaunchOptions
	{
		Default = 0x00010000,
	}
}
