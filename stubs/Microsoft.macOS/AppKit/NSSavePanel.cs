// Stand-in for Apple's AppKit, which no registry here serves: NSSavePanel, NSOpenPanel.
// Only the members the Mac front end calls. Nobody picks a file here: a panel writes one line to
// standard output and answers with the path a test has queued in Answers, or cancels.

using Foundation;

namespace AppKit
{
	public partial class NSSavePanel : NSObject
	{
		public NSSavePanel() { }
		public NSSavePanel(IntPtr handle) : base(handle) { }
		protected NSSavePanel(NSObjectFlag t) : base(t) { }
		public NSSavePanel(NSCoder coder) : base(coder) { }

		/// <summary>The paths the next panels choose, in order (an open panel chooses the paths of one entry,
		/// separated by the path separator); when empty, a panel is cancelled.</summary>
		public static readonly Queue<string> Answers = new Queue<string>();

		public static NSSavePanel SavePanel => new NSSavePanel();

		public string Title { get; set; } = string.Empty;

		public string Message { get; set; } = string.Empty;

		public string NameFieldStringValue { get; set; } = string.Empty;

		public NSUrl DirectoryUrl { get; set; }

		public string[] AllowedFileTypes { get; set; }

		public bool CanCreateDirectories { get; set; } = true;

		public NSUrl Url => Urls.FirstOrDefault();

		protected NSUrl[] Urls { get; private set; } = Array.Empty<NSUrl>();

		/// <summary>OK (1) with the queued answer, else Cancel (0).</summary>
		public nint RunModal()
		{
			Console.WriteLine($"{(this is NSOpenPanel ? "open" : "save")} panel \"{Title}\" {NameFieldStringValue}".TrimEnd());
			string answer;
			lock (Answers)
				answer = Answers.Count > 0 ? Answers.Dequeue() : null;
			Urls = string.IsNullOrEmpty(answer)
				? Array.Empty<NSUrl>()
				: answer.Split(System.IO.Path.PathSeparator).Select(NSUrl.FromFilename).ToArray();
			return (nint)(long)(Urls.Length > 0 ? NSModalResponse.OK : NSModalResponse.Cancel);
		}
	}

	public partial class NSOpenPanel : NSSavePanel
	{
		public NSOpenPanel() { }
		public NSOpenPanel(IntPtr handle) : base(handle) { }
		protected NSOpenPanel(NSObjectFlag t) : base(t) { }
		public NSOpenPanel(NSCoder coder) : base(coder) { }

		public static NSOpenPanel OpenPanel => new NSOpenPanel();

		public bool CanChooseFiles { get; set; } = true;

		public bool CanChooseDirectories { get; set; }

		public bool AllowsMultipleSelection { get; set; }

		public new NSUrl[] Urls => base.Urls;
	}
}
