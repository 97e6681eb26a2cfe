/*
 * Edits the four float components x, y, z and w in text fields on behalf of a delegate.
 * ViewWillAppear first pulls values from the delegate through Refresh and then subscribes to each
 * field's activation. Any activation parses all four fields and hands them to the delegate in one
 * call. Values are written and read as invariant-culture text, so the decimal separator does not
 * depend on the system locale.
 */
using System;
using System.Globalization;

using AppKit;

using Foundation;

namespace SolneNia
{
	[Register("QuaternionEditorViewController")]
	public class QuaternionEditorViewController : NSViewController
	{
		public QuaternionEditorViewController(IntPtr handle) : base(handle)
		{
		}

		public IQuaternionEditorDelegate Delegate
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
			this.value_w.Activated += Value_Activated;
		}

		public void Refresh()
		{
			// The four formatters are switched to significant-digit display only if every field
			// has an NSNumberFormatter; a single missing one leaves all of them unchanged.
			if (value_x.Formatter is NSNumberFormatter fx
			    && value_y.Formatter is NSNumberFormatter fy
			    && value_z.Formatter is NSNumberFormatter fz
			    && value_w.Formatter is NSNumberFormatter fw)
			{
				fx.UsesSignificantDigits = true;
				fy.UsesSignificantDigits = true;
				fz.UsesSignificantDigits = true;
				fw.UsesSignificantDigits = true;
			}

			if (Delegate != null)
			{
				// The delegate fills all four components through out parameters, which are then
				// written into the fields as text.
				Delegate.GetQuaternionValue(this, out var x, out var y, out var z, out var w);
				this.X = x;
				this.Y = y;
				this.Z = z;
				this.W = w;
			}
		}

		[Outlet]
		private NSTextField label_w { get; set; }

		[Outlet]
		private NSTextField label_x { get; set; }

		[Outlet]
		private NSTextField label_y { get; set; }

		[Outlet]
		private NSTextField label_z { get; set; }

		[Outlet]
		private NSTextField value_w { get; set; }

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

		public float W
		{
			get
			{
				// An unparsable W, such as an empty field, reads as 0, and "1e-3" reads as 0.001
				// because the Float style allows exponents.
				if (!float.TryParse(value_w.StringValue, NumberStyles.Float | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var w))
				{
					return default;
				}

				return w;
			}
			set
			{
				value_w.StringValue = value.ToString(CultureInfo.InvariantCulture);
			}
		}

		private void Value_Activated(object sender, EventArgs e)
		{
			if (Delegate != null)
			{
				// Every component is re-read from its field here, so a field edited without being
				// activated is still sent.
				Delegate.SetQuaternionValue(this, X, Y, Z, W);
			}
		}
	}
}
