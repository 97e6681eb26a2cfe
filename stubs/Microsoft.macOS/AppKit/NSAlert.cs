// Stand-in for Apple's AppKit, which no registry here serves: NSAlert, NSAlertStyle, NSAlertButtonReturn, NSModalResponse.
// Only the members the Mac front end calls. Nobody clicks here: an alert writes one line to
// standard output and answers its first button, or the answer a test has queued in Answers.

using Foundation;

namespace AppKit
{
	public partial class NSAlert : NSObject
	{
		public NSAlert() { }
		public NSAlert(IntPtr handle) : base(handle) { }
		protected NSAlert(NSObjectFlag t) : base(t) { }
		public NSAlert(NSCoder coder) : base(coder) { }

		/// <summary>The answers the next alerts give (NSAlertButtonReturn values), in order; when empty, an alert
		/// answers its first button.</summary>
		public static readonly Queue<nint> Answers = new Queue<nint>();

		readonly List<NSButton> buttons = new List<NSButton>();

		public string MessageText { get; set; } = string.Empty;

		public string InformativeText { get; set; } = string.Empty;

		public NSAlertStyle AlertStyle { get; set; }

		public NSImage Icon { get; set; }

		public NSView AccessoryView { get; set; }

		public NSButton[] Buttons => buttons.ToArray();

		public NSButton AddButton(string title)
		{
			var button = new NSButton { Title = title };
			buttons.Add(button);
			return button;
		}

		public nint RunModal()
		{
			Console.WriteLine(string.IsNullOrEmpty(InformativeText) ? $"alert \"{MessageText}\"" : $"alert \"{MessageText}\": {InformativeText}");
			lock (Answers)
				return Answers.Count > 0 ? Answers.Dequeue() : (nint)(long)NSAlertButtonReturn.First;
		}

		/// <summary>Shows the alert as a sheet of the window; the handler gets the answer on a later pass of the loop.</summary>
		public void BeginSheetForResponse(NSWindow window, Action<nint> onEnded)
		{
			var answer = RunModal();
			MainThread.Post(() => onEnded?.Invoke(answer));
		}

		public void BeginSheet(NSWindow window) => BeginSheetForResponse(window, null);
	}

	public enum NSAlertStyle
	{
		Warning = 0,
		Informational = 1,
		Critical = 2,
	}

	public enum NSAlertButtonReturn
	{
		First = 1000,
		Second = 1001,
		Third = 1002,
	}

	public enum NSModalResponse : long
	{
		Cancel = 0,
		OK = 1,
		Stop = -1000,
		Abort = -1001,
		Continue = -1002,
	}
}
