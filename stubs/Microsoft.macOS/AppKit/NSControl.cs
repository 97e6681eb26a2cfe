// Stand-in for Apple's AppKit, which no registry here serves: NSControl, NSCell.
// Only the members the Mac front end calls. A control keeps its value as the text it shows; the
// numeric values read that text as AppKit does (the leading number, else 0). Nothing is drawn.

using System.Globalization;
using System.Text.RegularExpressions;
using Foundation;
using CoreGraphics;
using ObjCRuntime;

namespace AppKit
{
	public partial class NSControl : NSView
	{
		public NSControl() { }
		public NSControl(IntPtr handle) : base(handle) { }
		protected NSControl(NSObjectFlag t) : base(t) { }
		public NSControl(NSCoder coder) : base(coder) { }
		public NSControl(CGRect frameRect) : base(frameRect) { }

		static readonly Regex leadingNumber = new Regex(@"^\s*[+-]?(\d+\.?\d*|\.\d+)([eE][+-]?\d+)?");

		string stringValue = string.Empty;
		NSAttributedString attributedStringValue;
		NSCell cell;

		/// <summary>Raised when the control sends its action (a click, Return in a text field, a new selection).</summary>
		public event EventHandler Activated;

		public virtual string StringValue
		{
			get => stringValue;
			set
			{
				stringValue = value ?? string.Empty;
				attributedStringValue = null;
			}
		}

		public virtual NSAttributedString AttributedStringValue
		{
			get => attributedStringValue ?? new NSAttributedString(StringValue);
			set
			{
				StringValue = value?.Value;
				attributedStringValue = value;
			}
		}

		public virtual double DoubleValue
		{
			get
			{
				var match = leadingNumber.Match(StringValue);
				return match.Success ? double.Parse(match.Value, NumberStyles.Float, CultureInfo.InvariantCulture) : 0;
			}
			set => StringValue = value.ToString(CultureInfo.InvariantCulture);
		}

		public virtual float FloatValue
		{
			get => (float)DoubleValue;
			set => StringValue = value.ToString(CultureInfo.InvariantCulture);
		}

		public virtual int IntValue
		{
			get => (int)DoubleValue;
			set => StringValue = value.ToString(CultureInfo.InvariantCulture);
		}

		public virtual bool Enabled { get; set; } = true;
		public virtual nint Tag { get; set; }
		public virtual NSFont Font { get; set; }
		public virtual NSFormatter Formatter { get; set; }
		public virtual NSTextAlignment Alignment { get; set; }
		public virtual NSObject Target { get; set; }
		public virtual Selector Action { get; set; }

		/// <summary>The field editor while the control's text is being edited (see NSTextField.SelectText).</summary>
		public NSText CurrentEditor { get; internal set; }

		/// <summary>Ends the editing: the text typed so far stays the control's value.</summary>
		public virtual void EndEditing(NSText textObj)
		{
			if (textObj != null && textObj == CurrentEditor)
				CurrentEditor = null;
		}

		public virtual bool RefusesFirstResponder { get; set; }

		public virtual NSCell Cell
		{
			get => cell;
			set
			{
				cell = value;
				if (value != null)
					value.ControlView = this;
			}
		}

		/// <summary>Sends the action as the user's click or Return does: the Activated handlers where there
		/// are any (they stand for the action), else the target's method exported under the selector (no
		/// target: along the application's responder chain).</summary>
		public virtual bool SendAction(Selector theAction, NSObject theTarget)
		{
			if (!Enabled)
				return false;
			if (Activated != null)
			{
				Activated(this, EventArgs.Empty);
				return true;
			}
			if (NSApplication.SharedApplication != null)
				return NSApplication.SharedApplication.SendAction(theAction, theTarget, this);
			if (theAction == null || !Selectors.Responds(theTarget, theAction.Name))
				return false;
			Selectors.Invoke(theTarget, theAction.Name, null, this);
			return true;
		}

		/// <summary>The storyboard segue the control triggers, if any (its connection instead of an action).</summary>
		internal Action<NSObject> Segue { get; set; }

		/// <summary>Acts as a click on the control (tests press buttons with it): its segue, else its action.</summary>
		public virtual void PerformClick(NSObject sender)
		{
			if (Segue != null && Enabled)
				Segue(this);
			else
				SendAction(Action, Target);
		}

		public virtual void SizeToFit() { }
	}

	public partial class NSCell : NSObject
	{
		public NSCell() { }
		public NSCell(IntPtr handle) : base(handle) { }
		protected NSCell(NSObjectFlag t) : base(t) { }
		public NSCell(NSCoder coder) : base(coder) { }

		/// <summary>The control that shows this cell.</summary>
		public virtual NSView ControlView { get; set; }
	}
}
