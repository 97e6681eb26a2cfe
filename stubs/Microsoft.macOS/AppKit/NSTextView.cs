// Stand-in for Apple's AppKit, which no registry here serves: NSText, NSTextView, INSTextViewDelegate.
// Only the members the Mac front end calls. A text view keeps its text; typing goes through
// InsertText, which replaces the selection (else adds at the end) and tells of the change. A text
// view that edits a text field (its field editor) writes the text back to that field.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSText : NSView
	{
		public NSText() { }
		public NSText(IntPtr handle) : base(handle) { }
		protected NSText(NSObjectFlag t) : base(t) { }
		public NSText(NSCoder coder) : base(coder) { }
		public NSText(CGRect frameRect) : base(frameRect) { }

		private protected bool allSelected;

		/// <summary>Raised when the user's typing changes the text.</summary>
		public event EventHandler TextDidChange;

		public virtual string Value { get; set; } = string.Empty;

		public virtual void SelectAll(NSObject sender) => allSelected = true;

		private protected void OnTextDidChange() => TextDidChange?.Invoke(this, EventArgs.Empty);
	}

	public partial class NSTextView : NSText
	{
		public NSTextView() { }
		public NSTextView(IntPtr handle) : base(handle) { }
		protected NSTextView(NSObjectFlag t) : base(t) { }
		public NSTextView(NSCoder coder) : base(coder) { }
		public NSTextView(CGRect frameRect) : base(frameRect) { }

		/// <summary>The text field this view edits, when it is that field's field editor.</summary>
		internal NSTextField FieldOwner { get; set; }

		/// <summary>Types the text (an NSString or NSAttributedString) as the keyboard does.</summary>
		public virtual void InsertText(NSObject insertString)
		{
			var text = insertString is NSAttributedString attributed ? attributed.Value : insertString?.ToString() ?? string.Empty;
			Value = (allSelected ? string.Empty : Value) + text;
			allSelected = false;
			DidChangeText();
		}

		/// <summary>Tells of a change of the text: the edited field's Changed, else TextDidChange.</summary>
		public virtual void DidChangeText()
		{
			if (FieldOwner != null)
				FieldOwner.EditorDidChange(Value);
			else
				OnTextDidChange();
		}
	}

	public interface INSTextViewDelegate
	{
	}
}
