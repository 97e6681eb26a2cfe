// Stand-in for Apple's AppKit, which no registry here serves: NSTextField.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSTextField : NSControl
	{
		public NSTextField() { }
		public NSTextField(IntPtr handle) : base(handle) { }
		protected NSTextField(NSObjectFlag t) : base(t) { }
		public NSTextField(NSCoder coder) : base(coder) { }
		public NSTextField(CGRect frameRect) : base(frameRect) { }

		/// <summary>Raised when the user's typing changes the text (controlTextDidChange:).</summary>
		public event EventHandler Changed;

		public virtual bool Editable { get; set; } = true;
		public virtual bool Selectable { get; set; } = true;
		public virtual bool Bordered { get; set; } = true;
		public virtual bool AllowsEditingTextAttributes { get; set; }
		public virtual NSColor BackgroundColor { get; set; }
		public virtual NSColor TextColor { get; set; }

		public static NSTextField CreateLabel(string stringValue)
		{
			return new NSTextField { StringValue = stringValue, Editable = false, Selectable = false, Bordered = false };
		}

		/// <summary>Begins editing as a click into the field does: the field editor (CurrentEditor) holds the
		/// text, all of it selected, and what is typed into it (NSTextView.InsertText) becomes the field's text.</summary>
		public virtual void SelectText(NSObject sender)
		{
			if (!Enabled || !Editable)
				return;
			var editor = new NSTextView { FieldOwner = this, Value = StringValue };
			editor.SelectAll(sender);
			CurrentEditor = editor;
		}

		internal void EditorDidChange(string text)
		{
			StringValue = text;
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}
