// Stand-in for Apple's AppKit, which no registry here serves: NSSegmentedControl.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSSegmentedControl : NSControl
	{
		public NSSegmentedControl() { }
		public NSSegmentedControl(IntPtr handle) : base(handle) { }
		protected NSSegmentedControl(NSObjectFlag t) : base(t) { }
		public NSSegmentedControl(NSCoder coder) : base(coder) { }
		public NSSegmentedControl(CGRect frameRect) : base(frameRect) { }

		// The storyboards here list no segments: a segment that is labelled or selected exists.
		readonly List<string> labels = new List<string>();
		nint selectedSegment = -1;

		public virtual nint SegmentCount
		{
			get => labels.Count;
			set
			{
				while (labels.Count > value)
					labels.RemoveAt(labels.Count - 1);
				Grow(value - 1);
				if (selectedSegment >= value)
					selectedSegment = -1;
			}
		}

		void Grow(nint index)
		{
			while (labels.Count <= index)
				labels.Add(string.Empty);
		}

		/// <summary>The selected segment, -1 when none.</summary>
		public virtual nint SelectedSegment
		{
			get => selectedSegment;
			set
			{
				Grow(value);
				selectedSegment = value < 0 ? -1 : value;
			}
		}

		/// <summary>A segmented control's value is its selected segment.</summary>
		public override int IntValue
		{
			get => (int)SelectedSegment;
			set => SelectedSegment = value;
		}

		public virtual void SetLabel(string label, nint segment)
		{
			Grow(segment);
			labels[(int)segment] = label ?? string.Empty;
		}

		public virtual string GetLabel(nint segment) => labels[(int)segment];

		/// <summary>Nothing is laid out or drawn: the width is not kept.</summary>
		public virtual void SetWidth(nfloat width, nint segment) { }

		public virtual void SetSelected(bool selected, nint segment)
		{
			if (selected)
				SelectedSegment = segment;
			else if (selectedSegment == segment)
				selectedSegment = -1;
		}
	}
}
