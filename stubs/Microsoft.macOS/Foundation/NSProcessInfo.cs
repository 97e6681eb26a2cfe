// Stand-in for Apple's Foundation, which no registry here serves: NSProcessInfo, NSOperatingSystemVersion.
// Only the members the Mac front end calls. The arguments are the program's path and then the
// arguments given to NSApplication.Main, as on a Mac; the version is the running system's.

namespace Foundation
{
	public partial class NSProcessInfo : NSObject
	{
		public NSProcessInfo() { }
		public NSProcessInfo(IntPtr handle) : base(handle) { }
		protected NSProcessInfo(NSObjectFlag t) : base(t) { }
		public NSProcessInfo(NSCoder coder) : base(coder) { }

		public static NSProcessInfo ProcessInfo { get; } = new NSProcessInfo();

		static string[] arguments;

		/// <summary>Set by NSApplication.Main: the program's path, then <paramref name="args"/>.</summary>
		internal static void SetArguments(string[] args)
		{
			arguments = new[] { Environment.ProcessPath ?? Environment.GetCommandLineArgs()[0] }.Concat(args ?? Array.Empty<string>()).ToArray();
		}

		public string[] Arguments => (string[])(arguments ?? Environment.GetCommandLineArgs()).Clone();

		public string ProcessName => System.Diagnostics.Process.GetCurrentProcess().ProcessName;

		public NSOperatingSystemVersion OperatingSystemVersion
		{
			get
			{
				var version = Environment.OSVersion.Version;
				return new NSOperatingSystemVersion(version.Major, Math.Max(version.Minor, 0), Math.Max(version.Build, 0));
			}
		}

		public bool IsOperatingSystemAtLeastVersion(NSOperatingSystemVersion version)
		{
			var running = OperatingSystemVersion;
			return (running.Major, running.Minor, running.PatchVersion).CompareTo((version.Major, version.Minor, version.PatchVersion)) >= 0;
		}
	}

	public struct NSOperatingSystemVersion
	{
		public NSOperatingSystemVersion(nint major, nint minor, nint patchVersion)
		{
			Major = major;
			Minor = minor;
			PatchVersion = patchVersion;
		}

		public nint Major;
		public nint Minor;
		public nint PatchVersion;

		public override string ToString() => $"{Major}.{Minor}.{PatchVersion}";
	}
}
