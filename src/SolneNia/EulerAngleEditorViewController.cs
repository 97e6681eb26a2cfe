/*
 * Edits three float components in text fields on behalf of a delegate. On appearing, Refresh pulls
 * the current values from the delegate, and then each field's activation is subscribed. Any
 * activation parses all three fields and pushes them back to the delegate together. Values are
 * written and read as invariant-culture text, so a decimal point is used whatever the user's
 * locale.
 */
using System;
using System.Globalization;

using AppKit;

using Foundation;

namespace SolneNia
{
	[Register("EulerAngleEditorViewController")]
	public class EulerAngleEditorViewController : NSViewController
	{
		public EulerAngleEditorViewController(IntPtr handle) : base(handle)
		{
		}

		public IEulerAngleEditorDelegate Delegate
		{
			get;
			set;
		}

		public override void ViewWillAppear()
		{
			base.ViewWillAppear();

			Refresh();

			this.value_x.Activated += Value_Activated;
			this.value_y.Activated += Value_Activated;
			this.value_z.Activated += Value_Activated;
		}

		public void Refresh()
		{
			// Significant-digit display is switched on only when all three fields have a number
			// formatter; if any one is missing, none is changed.
			if (value_x.Formatter is NSNumberFormatter fx
			    && value_y.Formatter is NSNumberFormatter fy
			    && value_z.Formatter is NSNumberFormatter fz)
			{
				fx.UsesSignificantDigits = true;
				fy.UsesSignificantDigits = true;
				fz.UsesSignificantDigits = true;
			}

			if (Delegate != null)
			{
				Delegate.GetEulerAngleValue(this, out var x, out var y, out var z);
				this.X = x;
				this.Y = y;
				this.Z = z;
			}
		}

		[Outlet]
		private NSTextField label_x { get; set; }

		[Outlet]
		private NSTextField label_y { get; set; }

		[Outlet]
		private NSTextField label_z { get; set; }

		[Outlet]
		private NSTextField value_x { get; set; }

		[Outlet]
		private NSTextField value_y { get; set; }

		[Outlet]
		private NSTextField value_z { get; set; }

		public float X
		{
			get
			{
				// Text that fails to parse, such as an empty field or "abc", reads as 0, while
				// "-1.5" reads as -1.5.
				if (!float.TryParse(value_x.StringValue, NumberStyles.Float | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var x))
				{
					return default;
				}

				return x;
			}
			set
			{
				value_x.StringValue = value.ToString(CultureInfo.InvariantCulture);
			}
		}

		public float Y
		{
			get
			{
				if (!float.TryParse(value_y.StringValue, NumberStyles.Float | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var y))
				{
					return default;
				}

				return y;
			}
			set
			{
				value_y.StringValue = value.ToString(CultureInfo.InvariantCulture);
			}
		}

		public float Z
		{
			get
			{
				if (!float.TryParse(value_z.StringValue, NumberStyles.Float | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var z))
				{
					return default;
				}

				return z;
			}
			set
			{
				value_z.StringValue = value.ToString(CultureInfo.InvariantCulture);
			}
		}

		private void Value_Activated(object sender, EventArgs e)
		{
			if (Delegate != null)
			{
				// All three components are sent even if only one field was activated, so each call
				// reflects the full current state of the fields.
				Delegate.SetEulerAngleValue(this, X, Y, Z);
			}
		}
	}
}
