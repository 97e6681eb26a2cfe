/*
 * A segmented control that splits its frame width across segments in proportion to each label's
 * length, and recomputes the split whenever the frame is set.
 */
using System;
using System.Linq;

using AppKit;
using CoreGraphics;
using Foundation;

namespace SolneNia
{
	[Register("BRADATOSegmentedControl")]
	public class BRADATOSegmentedControl : NSSegmentedControl
	{
		public BRADATOSegmentedControl(IntPtr intPtr) : base(intPtr) {}

		public BRADATOSegmentedControl() {}

		public override CGRect Frame
		{
			get { return base.Frame; }
			set
			{
				base.Frame = value;

				UpdateWidths();
			}
		}

		public void UpdateWidths()
		{
			if (SegmentCount > 0)
			{
				var length = Enumerable.Range(0, (int) SegmentCount)
					.Select(i => GetLabel(i).Length).ToArray();

				var sum = length.Sum();

				var current = 0;
				foreach (var item in length)
				{
					// Widths are floored, so their total can fall short of the frame: labels of 4
					// and 8 characters in a 100-wide frame get 33 and 66.
					SetWidth((float) Math.Floor(((float) item / sum) * Frame.Width), current);
					current++;
				}
			}
		}
	}
}
